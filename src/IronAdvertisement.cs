/*
 * Wraps the ironSource SDK for a rewarded video and an offerwall. Start initializes the SDK with
 * both ad units and attaches handlers to the static IronSourceEvents. Of these handlers, only two
 * do anything: a finished rewarded video adds 2 coins, and an offerwall credit adds the reported
 * credits. Update polls video availability every frame into a public flag. The two show methods
 * pass fixed placement names. OnApplicationPause forwards Unity's pause state to the SDK.
 */
using UnityEngine;
using System.Collections.Generic;

public class IronAdvertisement : MonoBehaviour
{
    public static IronAdvertisement instance;

    private string app_key = "YOUR_IRONSOURCE_APP_KEY";

    /// <summary>
    /// Placement names passed to showRewardedVideo and showOfferwall.
    /// </summary>
    private string videoPlacement = "DefaultRewardedVideo";
    private string offerPlacement = "DefaultOfferWall";

    /// <summary>
    /// Written only by Update; the availability-changed handler has a parameter with the same name
    /// and does not touch this field.
    /// </summary>
    public bool available;

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        // Because the value is polled every frame, the flag can lag the SDK by at most one frame.
        available = IronSource.Agent.isRewardedVideoAvailable();
    }

    public void _showVideo()
    {
        IronSource.Agent.showRewardedVideo(videoPlacement);
    }

    public void _showOffer()
    {
        IronSource.Agent.showOfferwall(offerPlacement);
    }

    // Use this for initialization
    void Start()
    {
        // Both ad units are given in one init call, before any handler is attached.
        IronSource.Agent.init(app_key, IronSourceAdUnits.REWARDED_VIDEO, IronSourceAdUnits.OFFERWALL);

        // IronSourceEvents are static, so these handlers are added to events shared by the whole
        // app.
        IronSourceEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
        IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
        IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
        IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;

        IronSourceEvents.onOfferwallClosedEvent += OfferwallClosedEvent;
        IronSourceEvents.onOfferwallOpenedEvent += OfferwallOpenedEvent;
        IronSourceEvents.onOfferwallShowFailedEvent += OfferwallShowFailedEvent;
        IronSourceEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        IronSourceEvents.onGetOfferwallCreditsFailedEvent += GetOfferwallCreditsFailedEvent;
        IronSourceEvents.onOfferwallAvailableEvent += OfferwallAvailableEvent;
    }

    /************* RewardedVideo Delegates *************/
    // Indicates that the ad has opened
    void RewardedVideoAdOpenedEvent()
    {

    }

    // Indicates that the ad has closed
    void RewardedVideoAdClosedEvent()
    {

    }

    // Indicates a change in rewarded video availability.
    // a value of true  - Ad is available to be shown
    // a value of false - No ads are available to be shown
    void RewardedVideoAvailabilityChangedEvent(bool available)
    {
    }

    void RewardedVideoAdStartedEvent()
    {

    }

    void RewardedVideoAdEndedEvent()
    {

    }

    // The user completed to watch the video.
    void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
    {
        // The award is a fixed 2 coins no matter which placement reports the reward.
        GameManager.instance._addAmountOfCoins(2);
    }

    // Indicates that the ad has failed to show.
    void RewardedVideoAdShowFailedEvent(IronSourceError error)
    {

    }

    void OnApplicationPause(bool isPaused)
    {
        // Passes Unity's pause and resume to the SDK.
        IronSource.Agent.onApplicationPause(isPaused);
    }

    void OfferwallAvailableEvent(bool canShowOfferwall)
    {

    }

    void OfferwallOpenedEvent()
    {

    }

    void OfferwallShowFailedEvent(IronSourceError error)
    {

    }

    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        // The credits value is read by key and converted with Convert.ToInt32; for example, "15"
        // or 15L both become 15. A missing key throws KeyNotFoundException, and a non-numeric
        // string throws FormatException.
        GameManager.instance._addAmountOfCoins(System.Convert.ToInt32(dict["credits"]));
    }

    void GetOfferwallCreditsFailedEvent(IronSourceError error)
    {

    }

    void OfferwallClosedEvent()
    {

    }
}
