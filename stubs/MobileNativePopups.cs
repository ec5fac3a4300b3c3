// Stand-in for the native popups plugin (TheNextFlow.UnityPlugins): the alert is logged and the user taps OK.
using System;
using UnityEngine;

namespace TheNextFlow.UnityPlugins
{
    public static class MobileNativePopups
    {
        public static void OpenAlertDialog(string title, string message, string ok, Action onOk)
        {
            Debug.Log("Alert: " + title + " " + message + " [" + ok + "]");
            onOk();
        }
    }
}
