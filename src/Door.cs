using UnityEngine;

/// <summary>
/// Has no behaviour; Start and Update run but do nothing.
/// </summary>
public class Door : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
