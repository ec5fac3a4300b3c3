// Stand-in for the ironSource SDK (IronSource, IronSourceEvents). No network: video fill and the offerwall's
// credits are the agent's settable fields.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IronSource
{
    public static readonly IronSource Agent = new IronSource();

    public bool videoAvailable = true;
    public int offerwallCredits;
    public bool paused;

    public void init(string appKey, params string[] adUnits) => Debug.Log("ironSource initialised: " + string.Join(", ", adUnits));

    public bool isRewardedVideoAvailable() => videoAvailable;

    /// <summary>
    /// Only the rewarded or show-failed event fires here, and at once; the ironSource SDK plays the
    /// video and also raises opened, started, ended and closed events.
    /// </summary>
    public void showRewardedVideo(string placementName)
    {
        Debug.Log("ironSource video: " + placementName);
        if (videoAvailable)
            IronSourceEvents.onRewardedVideoAdRewardedEvent?.Invoke(new IronSourcePlacement());
        else
            IronSourceEvents.onRewardedVideoAdShowFailedEvent?.Invoke(new IronSourceError());
    }

    public void showOfferwall(string placementName)
    {
        Debug.Log("ironSource offerwall: " + placementName);
        IronSourceEvents.onOfferwallAdCreditedEvent?.Invoke(new Dictionary<string, object> { { "credits", offerwallCredits } });
    }

    public void onApplicationPause(bool isPaused) => paused = isPaused;
}

public static class IronSourceAdUnits
{
    public const string REWARDED_VIDEO = "rewardedvideo";
    public const string OFFERWALL = "offerwall";
}

public class IronSourcePlacement
{
}

public class IronSourceError
{
}

public static class IronSourceEvents
{
    public static Action onRewardedVideoAdOpenedEvent, onRewardedVideoAdClosedEvent, onRewardedVideoAdStartedEvent,
        onRewardedVideoAdEndedEvent, onOfferwallClosedEvent, onOfferwallOpenedEvent;
    public static Action<bool> onRewardedVideoAvailabilityChangedEvent, onOfferwallAvailableEvent;
    public static Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static Action<IronSourceError> onRewardedVideoAdShowFailedEvent, onOfferwallShowFailedEvent,
        onGetOfferwallCreditsFailedEvent;
    public static Action<Dictionary<string, object>> onOfferwallAdCreditedEvent;
}
