/*
 * Plays Unity Ads videos. ShowAd turns an empty zone into null, meaning the default placement, and
 * shows the ad only when it is ready. It attaches a result callback that adds 2 coins on Finished,
 * and it starts a coroutine that sets timeScale to 0 while the ad is on screen. The coroutine then
 * restores the previous time scale.
 */
using System.Collections;
using System;
using UnityEngine.Advertisements;
using UnityEngine;
using System.Collections.Generic;

public class UnityAdvertisement : MonoBehaviour
{
    public static UnityAdvertisement instance;

    private void Awake()
    {
        instance = this;
    }

    public bool _checkIfUnityVideoAvailable()
    {
        // Readiness is checked for the default placement, which Unity Ads names by null.
        if (Advertisement.IsReady(null))
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    public void ShowAd(string zone = "")
    {
        // The default argument "" and an explicit "" both become null, so ShowAd() plays the
        // default placement.
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // When the zone is not ready, nothing is shown and no coroutine starts.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
            StartCoroutine(WaitForAd());
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                // Only Finished gives coins; Skipped and Failed only log.
                GameManager.instance._addAmountOfCoins(2);
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        // The saved scale is restored afterwards: for example, 1 becomes 0 while the ad shows and
        // returns to 1 once isShowing turns false.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        // One frame passes before isShowing is polled.
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }
}
