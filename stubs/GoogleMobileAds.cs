// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api). No network: every load fills, but for the
// settable count of failing loads.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("AdMob initialised: " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            /// <summary>
            /// The device id is ignored here; the plugin's builder records it so that requests from
            /// that device get test ads.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;

            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize { SmartBanner }

    public enum AdPosition { Bottom }

    public class BannerView
    {
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.size = size;
            this.position = position;
        }

        /// <summary>
        /// Does nothing in this stub; the plugin's banner requests an ad over the network.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
        }

        public void Show() => Debug.Log("AdMob banner shown: " + size + " at " + position);

        public void Hide() => Debug.Log("AdMob banner hidden");
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        /// <summary>How many of the next loads fail, as with no fill.</summary>
        public static int failingLoads;

        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (failingLoads > 0)
            {
                failingLoads--;
                Debug.Log("AdMob video failed to load");
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
                return;
            }
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        /// <summary>The user watches the video to its end, then closes it.</summary>
        public void Show()
        {
            Debug.Log("AdMob video shown");
            loaded = false;
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
