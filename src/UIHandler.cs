/*
 * Each frame, hides the d-pad, A/B buttons, power-ups, class abilities and both cool-down texts
 * while the shop panel is open, and shows them again once it is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIHandler : MonoBehaviour
{
    public GameObject shopPanel;
    public GameObject dPad;
    public GameObject ABButton;
    public GameObject powerUps;
    public GameObject classAbilities;
    public GameObject healthBar;
    public GameObject coolDownText1;
    public GameObject coolDownText2; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame instead of when the panel opens or closes. The controls
        // follow the panel however it was toggled, including by other scripts.
        if (shopPanel.activeSelf)
        {
            dPad.SetActive(false);
            ABButton.SetActive(false);
            powerUps.SetActive(false);
            classAbilities.SetActive(false);
            coolDownText1.SetActive(false);
            coolDownText2.SetActive(false);

        }
        else
        {
            dPad.SetActive(true);
            ABButton.SetActive(true);
            powerUps.SetActive(true);
            classAbilities.SetActive(true);
            coolDownText1.SetActive(true);
            coolDownText2.SetActive(true);
        }
    }
}
