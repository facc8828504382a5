/*
 * Initializes Unity Ads on Start and waits in a coroutine until the banner placement is ready,
 * then shows the banner at bottom centre. ShowAd records whether the banner is wanted and starts a
 * new wait when it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.Advertisements;
public class BannerAd : MonoBehaviour
{
    public string gameId = "YOUR_GAME_ID";
    public string placementId = "bannerPlacement";
    public bool testMode;
    public bool showAd = true;
    // Start is called before the first frame update
    private void Start()
    {
        
        Advertisement.Initialize(gameId, testMode);
        StartCoroutine(ShowBannerWhenReady());
        
    }

    public void ShowAd(bool show)
    {
        showAd = show;
        if (show)
        {
            StartCoroutine(ShowBannerWhenReady());
        }
    }

    public void Update()
    {
        // Runs every frame while false and stops the polling; ShowAd(true) restarts it.
        if (showAd == false)
        {
            StopAllCoroutines();
            Advertisement.Banner.Hide(false);
        }
    }


    IEnumerator ShowBannerWhenReady()
    {
        // WaitForSeconds uses scaled time, so while Time.timeScale is 0 this half-second poll does
        // not advance and the banner is not shown.
        while (!Advertisement.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.SetPosition(BannerPosition.BOTTOM_CENTER);
        Advertisement.Banner.Show(placementId);
    }
}
