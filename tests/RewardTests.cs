using GoogleMobileAds.Api;
using NativeX.UnityPlugin;
using Playerize;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Each frame moves Engine.time by 0.25 s, so Frames(4) covers one second.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    [Fact]
    public void AdmobVideo()
    {
        // The first load fails. After one frame the test expects that failure logged once and a
        // video loaded anyway.
        RewardBasedVideoAd.failingLoads = 1;
        AdmobAdvertisement admob = Scene.Load().AddComponent<AdmobAdvertisement>();
        Engine.Frame();
        Assert.Equal(1, Scene.Logged("AdMob video failed to load"));
        Assert.True(admob.rewardBasedVideo.IsLoaded());

        // The stub's Show fires rewarded and then closed. The test expects 2 coins and a video
        // loaded again afterwards.
        admob._showAdmobVideo();
        Assert.Equal(2, Scene.Coins);
        Assert.Equal("2", Elements.instance.txtGlobalCoins.text);
        Assert.True(admob.rewardBasedVideo.IsLoaded());

        // A fresh ad that was never loaded reports IsLoaded false. The shown count staying at 1
        // means the tap skipped Show.
        admob.rewardBasedVideo = new RewardBasedVideoAd();
        admob._showAdmobVideo();
        Assert.Equal(1, Scene.Logged("AdMob video shown"));
    }

    [Fact]
    public void AdmobBanner()
    {
        AdmobAdvertisement admob = Scene.Load().AddComponent<AdmobAdvertisement>();
        Engine.Frame();
        Assert.True(admob.showingBanner);
        Assert.Equal(1, Scene.Logged("AdMob banner shown: SmartBanner at Bottom"));

        admob.hideBanner();
        Assert.False(admob.showingBanner);
        Assert.Equal(1, Scene.Logged("AdMob banner hidden"));
    }

    [Fact]
    public void UnityAdsVideo()
    {
        UnityAdvertisement unityAds = Scene.Load().AddComponent<UnityAdvertisement>();
        Advertisement.ready = true;
        Assert.True(unityAds._checkIfUnityVideoAvailable());
        // Skipped and Failed views credit nothing; only Finished adds 2 coins.
        Advertisement.result = ShowResult.Skipped;
        unityAds.ShowAd();
        Advertisement.result = ShowResult.Failed;
        unityAds.ShowAd();
        Assert.Equal(0, Scene.Coins);
        Advertisement.result = ShowResult.Finished;
        unityAds.ShowAd();
        Assert.Equal(2, Scene.Coins);

        // With no fill, a fourth ShowAd must not reach Advertisement.Show, so the shown count
        // stays 3. ready is reset before the asserts so a failing assert cannot leave it false.
        Advertisement.ready = false;
        Assert.False(unityAds._checkIfUnityVideoAvailable());
        unityAds.ShowAd();
        Advertisement.ready = true;
        Assert.Equal(3, Scene.Logged("Unity Ads video shown"));
        Assert.Equal(2, Scene.Coins);
    }

    [Fact]
    public void UnityAdsFreezesGameTimeWhileShowing()
    {
        UnityAdvertisement unityAds = Scene.Load().AddComponent<UnityAdvertisement>();
        Advertisement.ready = true;
        Time.timeScale = 0.5f;
        unityAds.ShowAd();
        Assert.Equal(0f, Time.timeScale);
        // The stub's Show never sets isShowing, so the test sets it to hold the ad open across a
        // frame.
        Advertisement.isShowing = true;
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);

        Advertisement.isShowing = false;
        Engine.Frame();
        // Once the ad ends, the frame restores the scale from before the ad (0.5), not 1.
        Assert.Equal(0.5f, Time.timeScale);
        // timeScale is static and Scene.Load leaves it alone, so later tests need it back at 1.
        Time.timeScale = 1f;
    }

    [Fact]
    public void IronSourceVideo()
    {
        IronAdvertisement iron = Scene.Load().AddComponent<IronAdvertisement>();
        IronSource.Agent.videoAvailable = true;
        Engine.Frame();
        Assert.True(iron.available);
        iron._showVideo();
        Assert.Equal(2, Scene.Coins);

        // With no fill the stub raises show-failed instead of rewarded, so the balance stays at 2.
        IronSource.Agent.videoAvailable = false;
        Engine.Frame();
        Assert.False(iron.available);
        iron._showVideo();
        IronSource.Agent.videoAvailable = true;
        Assert.Equal(2, Scene.Coins);

        // Engine.Pause sends OnApplicationPause to every behaviour; the test expects it to reach
        // the agent.
        Engine.Pause(true);
        Assert.True(IronSource.Agent.paused);
        Engine.Pause(false);
        Assert.False(IronSource.Agent.paused);
    }

    [Fact]
    public void IronSourceOfferwall()
    {
        IronAdvertisement iron = Scene.Load().AddComponent<IronAdvertisement>();
        Engine.Frame();
        IronSource.Agent.offerwallCredits = 15;
        iron._showOffer();
        Assert.Equal(1, Scene.Logged("ironSource offerwall: DefaultOfferWall"));
        // 15 credits give 15 coins, one coin per credit.
        Assert.Equal(15, Scene.Coins);
    }

    [Fact]
    public void NativeXWall()
    {
        NativeXAdvertisement nativeX = Scene.Load().AddComponent<NativeXAdvertisement>();
        Engine.Frame();
        // Two pending rewards, 3 + 4, give 7 coins on the first show.
        NativeXPlugin.pendingRewards.Add(new NativeXReward { Amount = 3 });
        NativeXPlugin.pendingRewards.Add(new NativeXReward { Amount = 4 });

        nativeX._showNativeXWall();
        Assert.Equal(7, Scene.Coins);

        // The first show used up the fetched ad, so the plugin's ShowAd returns false and the
        // script is expected to fetch again. The third tap then shows, but nothing is pending and
        // the balance stays 7.
        nativeX._showNativeXWall();
        Assert.Equal(1, Scene.Logged("Add not ready. Fetching again."));
        nativeX._showNativeXWall();
        Assert.Equal(2, Scene.Logged("NativeX offer wall shown"));
        Assert.Equal("7", Elements.instance.txtGlobalCoins.text);
    }

    [Fact]
    public void PollfishSurvey()
    {
        PoolFishAd pollfish = Scene.Load().AddComponent<PoolFishAd>();
        Screen.orientation = ScreenOrientation.Portrait;
        // Two frames give one init. A frame in landscape gives a second init, so orientation is
        // checked each frame.
        Frames(2);
        Assert.Equal(1, Scene.Logged("Pollfish initialised"));
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Engine.Frame();
        Screen.orientation = ScreenOrientation.Portrait;
        Assert.Equal(2, Scene.Logged("Pollfish initialised"));

        Pollfish.surveyPresent = true;
        pollfish._showPollfishAd();
        Assert.Equal(3, Scene.Logged("Pollfish initialised"));
        Pollfish.surveyPresent = false;
        pollfish._showPollfishAd();
        // With no survey, the tap gives the "Sorry!" alert and yet another init, the fourth.
        Assert.Equal(1, Scene.Logged("Alert: Sorry!"));
        Assert.Equal(4, Scene.Logged("Pollfish initialised"));

        Engine.Pause(true);
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);
        Engine.Pause(false);
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);

        // Engine.Frame resets the key to None at its end, so Escape counts as pressed for this one
        // frame only.
        Input.pressed = KeyCode.Escape;
        Engine.Frame();
        Assert.Equal(1, Scene.Logged("Pollfish asked whether the app should quit"));
    }

    [Fact]
    public void SuperRewardsWall()
    {
        // With an empty identifier, ten frames (2.5 s) still leave SuperRewards uninitialised.
        PlayerPrefs.SetString("identifier", string.Empty);
        Scene.Load().AddComponent<SuperRewardsAdvertisement>();
        Frames(10);
        Assert.Equal(0, Scene.Logged("SuperRewards initialised"));

        PlayerPrefs.SetString("identifier", "user-1");
        GameObject scene = Scene.Load();
        scene.AddComponent<AdmobAdvertisement>();
        SuperRewardsAdvertisement superRewards = scene.AddComponent<SuperRewardsAdvertisement>();
        // Timing: in frame 1 (clock t + 0.25) Start yields a one-second wait, waking at t + 1.25.
        // Frames 2 to 4 fall short of that, and frame 5 reaches it.
        Frames(4);
        Assert.Equal(0, Scene.Logged("SuperRewards initialised"));
        Engine.Frame();
        Assert.Equal(1, Scene.Logged("SuperRewards initialised for user-1"));

        // A fresh inactive panel lets the assert see the tap turn it on.
        Image panelBlock = Elements.instance.panelBlock = new GameObject().AddComponent<Image>();
        panelBlock.gameObject.SetActive(false);
        SuperRewards.pointsEarned = 25;
        superRewards._showOfferWall();
        Assert.True(panelBlock.gameObject.activeSelf);
        Assert.False(AdmobAdvertisement.instance.showingBanner);
        Assert.Equal(1, Scene.Logged("SuperRewards offer wall shown"));
        Assert.Equal(1, Scene.Logged("You have earned: 25"));
    }

    [Fact]
    public void TapResearchSurvey()
    {
        PlayerPrefs.SetString("identifier", "user-1");
        TapResearchAd tapResearch = Scene.Load().AddComponent<TapResearchAd>();
        // Same timing as SuperRewards: nothing by frame 4, configured at frame 5.
        Frames(4);
        Assert.Equal(0, Scene.Logged("TapResearch configured"));
        Engine.Frame();
        Assert.Equal(1, Scene.Logged("TapResearch configured: YOUR_TAPRESEARCH_API_TOKEN"));
        Assert.Equal(1, Scene.Logged("TapResearch user: user-1"));
        Assert.Equal(1, Scene.Logged("TapResearch asked for a survey"));

        // Offline, the tap must not show a survey. Reachability is restored before the asserts
        // because it is static.
        Application.internetReachability = NetworkReachability.NotReachable;
        tapResearch._OnTakeSurvey();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal(0, Scene.Logged("TapResearch survey shown"));
        tapResearch._OnTakeSurvey();
        Assert.Equal(1, Scene.Logged("TapResearch survey shown"));
    }

    [Fact]
    public void GameManagerIdentifierAndBalance()
    {
        PlayerPrefs.SetString("identifier", string.Empty);
        // One frame of PoolFishAd is expected to store the device id for the empty identifier.
        Scene.Load().AddComponent<PoolFishAd>();
        Engine.Frame();
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("identifier", string.Empty));
        // An identifier already stored stays, because _getUniqueId only writes over an empty one.
        PlayerPrefs.SetString("identifier", "kept");
        GameManager.instance._getUniqueId();
        Assert.Equal("kept", PlayerPrefs.GetString("identifier", string.Empty));

        // 2 + 5 gives 7, in PlayerPrefs and in the coin text.
        GameManager.instance._addAmountOfCoins(2);
        GameManager.instance._addAmountOfCoins(5);
        Assert.Equal(7, Scene.Coins);
        Assert.Equal("7", Elements.instance.txtGlobalCoins.text);
    }
}
