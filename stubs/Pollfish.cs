// Stand-in for the Pollfish plugin (Pollfish, PollfishEventListener, Position). No network: whether a survey is on
// offer is the settable field surveyPresent.
using UnityEngine;

public enum Position { TOP_LEFT }

public static class Pollfish
{
    public static bool surveyPresent;

    public static void PollfishInitFunction(int position, int padding, string apiKey, bool debugMode, bool customMode) =>
        Debug.Log("Pollfish initialised at " + (Position)position + (customMode ? " (custom mode)" : ""));

    public static void HidePollfish() => Debug.Log("Pollfish indicator hidden");

    public static bool IsPollfishPresent() => surveyPresent;

    public static void ShouldQuit() => Debug.Log("Pollfish asked whether the app should quit");
}

public static class PollfishEventListener
{
    /// <summary>Clears the survey events that the listener has seen; the stand-in records none.</summary>
    public static void resetStatus()
    {
    }
}
