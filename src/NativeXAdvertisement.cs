/*
 * Initializes the NativeX plugin with an app ID for each platform and fetches the STOREOPEN
 * placement ahead of time. Dismissal, conversion and show callbacks all call rewardUser, which
 * adds up the pending rewards and passes the total to GameManager. _showNativeXWall tries to show
 * the placement and starts a new fetch when it is not ready.
 */
using UnityEngine;
using NativeX.UnityPlugin;

public class NativeXAdvertisement : MonoBehaviour {

	// Use this for initialization
	void Start () {
        NativeXAndroid androidIds = new NativeXAndroid("YOUR_NATIVEX_ANDROID_APP_ID");
        NativeXiOS iosIds = new NativeXiOS("YOUR_NATIVEX_IOS_APP_ID");
        NativeX.UnityPlugin.NativeXPlugin.Initialize(androidIds, iosIds);

        // The fetch is started right after Initialize, so an ad can be ready before the first
        // show.
        NativeX.UnityPlugin.NativeXPlugin.FetchAd(NativeXAdPlacement.STOREOPEN);
        NativeX.UnityPlugin.NativeXPlugin.AdDismissed += AdDismissed;
        NativeX.UnityPlugin.NativeXPlugin.AdConverted += AdConverted;
    }

    private void AdConverted(string obj)
    {
        rewardUser();
    }

    private void AdDismissed(string PlacementName, bool converted)
    {
        rewardUser();
    }

    public void _showNativeXWall()
    {
        // ShowAd returning false means nothing is shown, and a new fetch starts so that a later
        // call may succeed.
        if (!NativeX.UnityPlugin.NativeXPlugin.ShowAd(NativeXAdPlacement.STOREOPEN, true, callback))
        {
            print("Add not ready. Fetching again.");
            NativeX.UnityPlugin.NativeXPlugin.FetchAd(NativeXAdPlacement.STOREOPEN);
        }
    }

    void callback(string placementName, NativeXAdInfo.AdInfoState adState)
    {
        rewardUser();
    }

    public void rewardUser()
    {
        int coins=0;
        // Every reward amount is cast to int before it is added; rewards of 3.7 and 5 give 3 + 5 =
        // 8 coins. When the total is 0, GameManager is not called.
        if(NativeX.UnityPlugin.NativeXPlugin.IsRewardAvailable())
        {
            foreach (NativeXReward reward in NativeX.UnityPlugin.NativeXPlugin.GetRewards())
            {
                coins += (int) reward.Amount;
            }

            if (coins > 0)
                GameManager.instance._addAmountOfCoins(coins);
        }
    }
}
