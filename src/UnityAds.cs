using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class UnityAds : MonoBehaviour

{
    public string gameId = "YOUR_GAME_ID";
    bool testMode = false;
    // Start is called before the first frame update
    void Start()
    {
        // Runs once at start. testMode false requests live ads rather than test ads.
        Advertisement.Initialize(gameId, testMode);  
    }
}
