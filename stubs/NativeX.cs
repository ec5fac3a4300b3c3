// Stand-in for the NativeX plugin (NativeX.UnityPlugin). No network: a fetch always fills, and the rewards that
// the user's offers earned are the settable list of pending rewards.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NativeX.UnityPlugin
{
    public class NativeXAndroid
    {
        public NativeXAndroid(string appId)
        {
        }
    }

    public class NativeXiOS
    {
        public NativeXiOS(string appId)
        {
        }
    }

    public enum NativeXAdPlacement { STOREOPEN }

    public class NativeXAdInfo
    {
        public enum AdInfoState { Dismissed }
    }

    public class NativeXReward
    {
        public double Amount;
    }

    public static class NativeXPlugin
    {
        public static readonly List<NativeXReward> pendingRewards = new List<NativeXReward>();
        static bool ready;

        public static event Action<string> AdConverted;
        public static event Action<string, bool> AdDismissed;

        public static void Initialize(NativeXAndroid android, NativeXiOS ios) => Debug.Log("NativeX initialised");

        public static void FetchAd(NativeXAdPlacement placement) => ready = true;

        /// <summary>Shows the fetched ad, which the user closes; false when none was fetched.</summary>
        public static bool ShowAd(NativeXAdPlacement placement, bool showIfReady, Action<string, NativeXAdInfo.AdInfoState> callback)
        {
            if (!ready)
                return false;
            ready = false;
            Debug.Log("NativeX offer wall shown: " + placement);
            bool converted = IsRewardAvailable();
            if (converted)
                AdConverted?.Invoke(placement.ToString());
            AdDismissed?.Invoke(placement.ToString(), converted);
            callback(placement.ToString(), NativeXAdInfo.AdInfoState.Dismissed);
            return true;
        }

        public static bool IsRewardAvailable() => pendingRewards.Count > 0;

        /// <summary>Redeems the pending rewards: each is handed out once.</summary>
        public static List<NativeXReward> GetRewards()
        {
            List<NativeXReward> rewards = new List<NativeXReward>(pendingRewards);
            pendingRewards.Clear();
            return rewards;
        }
    }
}
