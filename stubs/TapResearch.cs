// Stand-in for the TapResearch SDK (TapResearch): each call is logged.
using UnityEngine;

public static class TapResearch
{
    public static void Configure(string apiToken) => Debug.Log("TapResearch configured: " + apiToken);

    public static void SetUniqueUserIdentifier(string userId) => Debug.Log("TapResearch user: " + userId);

    public static void IsSurveyAvailable() => Debug.Log("TapResearch asked for a survey");

    public static void ShowSurvey() => Debug.Log("TapResearch survey shown");
}
