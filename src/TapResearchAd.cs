/*
 * Waits one second, then configures TapResearch with the API token and the "identifier" from
 * PlayerPrefs, skipping all of this when the identifier is empty. _OnTakeSurvey opens a survey
 * only when GameManager reports an internet connection.
 */
using UnityEngine;
using System.Collections;

public class TapResearchAd : MonoBehaviour {

    public static TapResearchAd instance;

    private string apiToken = "YOUR_TAPRESEARCH_API_TOKEN";

    private void Awake()
    {
        instance = this;
    }

    IEnumerator Start () {
        yield return new WaitForSeconds(1);
        if (!PlayerPrefs.GetString("identifier", string.Empty).Equals(string.Empty))
        {
            TapResearch.Configure(apiToken);
            TapResearch.SetUniqueUserIdentifier(PlayerPrefs.GetString("identifier", string.Empty));

            // The result of the availability check is discarded.
            TapResearch.IsSurveyAvailable();
        }
    }

    public void _OnTakeSurvey()
    {
        // When there is no connection, nothing is shown and no message is given.
        if (GameManager.instance.checkInternetConnection())
        {
            print("Show tapResearch");
            TapResearch.ShowSurvey();
        }
    }
}
