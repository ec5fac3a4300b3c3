/*
 * Sets up Google Mobile Ads when the scene starts: it initializes the SDK, attaches handlers to
 * the shared rewarded video object, requests the first video and puts a banner at the bottom of
 * the screen. A new video is requested whenever a load fails or a video closes with none loaded,
 * so a video is requested again after each showing. A rewarded completion adds 2 coins through
 * GameManager. Other scripts reach hideBanner through the static instance, and hideBanner depends
 * on showBanner having run first.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobAdvertisement : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the component that woke most recently; SuperRewardsAdvertisement uses it to
    /// hide the banner.
    /// </summary>
    public static AdmobAdvertisement instance;

    private string appId = "YOUR_ADMOB_APP_ID";

    private BannerView bannerView;
    private AdRequest bannerRequest;

    /// <summary>
    /// True after showBanner and false after hideBanner.
    /// </summary>
    public bool showingBanner;

    string adUnitIdBanner = "YOUR_ADMOB_BANNER_UNIT_ID";

    // rewarded video
    public RewardBasedVideoAd rewardBasedVideo;
    string adUnitVideo = "YOUR_ADMOB_VIDEO_UNIT_ID";

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        MobileAds.Initialize(appId);

        // The rewarded video object is a singleton shared across the app, so the handlers added
        // below fire for every load and show of it.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;

        // The load starts before any show request, because _showAdmobVideo only shows a video that
        // already reports IsLoaded.
        loadAdmobVideo();

        showBanner();
    }

    public void showBanner()
    {
        // Each call builds a new BannerView and overwrites the field, so hideBanner acts only on
        // the most recent one.
        bannerView = new BannerView(adUnitIdBanner, AdSize.SmartBanner, AdPosition.Bottom);
        
        bannerRequest = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();

        bannerView.LoadAd(bannerRequest);

        bannerView.Show();

        showingBanner = true;
    }

    public void hideBanner()
    {
        // bannerView is null until showBanner has run.
        bannerView.Hide();

        showingBanner = false;
    }

    void loadAdmobVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();

        rewardBasedVideo.LoadAd(request, adUnitVideo);
    }

    public void _showAdmobVideo()
    {
        // When no video has finished loading the call does nothing; reloading is left to the
        // failure and close handlers.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }

    //received reward for watching the video
    void HandleRewardBasedVideoRewarded(object sender, Reward e)
    {
        GameManager.instance._addAmountOfCoins(2);
    }

    void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
   
        // A new video is requested right after a failed load.
        if(!rewardBasedVideo.IsLoaded())
        {
            loadAdmobVideo();
        }
    }

    void HandleRewardBasedVideoClosed(object sender, EventArgs e)
    {
        // Once a video is closed, a fresh load starts if none is loaded, so the next
        // _showAdmobVideo call can succeed.
        if(!rewardBasedVideo.IsLoaded())
        {
            loadAdmobVideo();
        }

    }

    void HandleRewardBasedVideoLoaded(object sender, EventArgs e)
    {
        Debug.Log("Admob video loaded");
    }
}
