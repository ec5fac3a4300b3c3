// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). No network: whether an ad is there and how the
// user's view ends are the settable fields below.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>The network's fill, for the default placement (null) as for any named one; "" names none.</summary>
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;
        public static bool isShowing;

        public static bool IsReady(string placementId) => ready && placementId != string.Empty;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads video shown: " + (string.IsNullOrEmpty(placementId) ? "default placement" : placementId));
            options.resultCallback(result);
        }
    }
}
