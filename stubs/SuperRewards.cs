// Stand-in for the SuperRewards SDK (Playerize). No network: the points the user earns on the wall are the
// settable field pointsEarned.
using System;
using UnityEngine;

namespace Playerize
{
    public static class SuperRewards
    {
        public static int pointsEarned;
        static Action<int> onPointsEarned;

        public static void Initialize(string appHash, string uid, Action<int> callback, bool testMode)
        {
            onPointsEarned = callback;
            Debug.Log("SuperRewards initialised for " + uid);
        }

        public static void ShowOfferWall()
        {
            Debug.Log("SuperRewards offer wall shown");
            onPointsEarned?.Invoke(pointsEarned);
        }
    }
}
