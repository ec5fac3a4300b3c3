/*
 * Drives Pollfish surveys. OnEnable sets the API key before Start and Update run. Start asks
 * GameManager for the unique id. Each frame, Update forwards Escape to Pollfish, sets the time
 * scale from the pause flag and initializes Pollfish again when the screen orientation changes.
 * _showPollfishAd initializes Pollfish right away if it reports a survey is present; otherwise it
 * shows an alert and initializes once OK is pressed.
 */
using UnityEngine;
using TheNextFlow.UnityPlugins;


/// <summary>
/// The Pollfish ad. Initializes Pollfish and shows a survey when one is available.
/// </summary>
public class PoolFishAd : MonoBehaviour
{
    private string apiKey;
    private string requestUUID = "YOUR_REQUEST_UUID";

    private Position pollfishPosition;
    private bool debugMode;
    private bool customMode;
    private bool ispaused;
    /// <summary>
    /// curGridInt indexes text: 0 means Standard and 1 means Rewarded, and only 1 turns on custom
    /// mode in initializePollfish.
    /// </summary>
    private static int curGridInt=0, oldGridInt = -1;
    private GUIStyle buttonStyle;
    private GUIStyle labelStyle;
    /// <summary>
    /// Starts at 0, so the first Update calls initializePollfish whenever Screen.orientation's
    /// integer value is not 0.
    /// </summary>
    private int currentScreenOrientation;

    private int indPadding = 10;

  

    private string[] text = new string[] { "Standard", "Rewarded" };

    void Start()
    {
        GameManager.instance._getUniqueId();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            ispaused = true;
        }
        else
        {
            ispaused = false;
        }
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Pollfish.ShouldQuit();
        }

        // While the app is not paused, timeScale is set to 1 every frame. A 0 set elsewhere, such
        // as in UnityAdvertisement.WaitForAd, lasts only until this Update runs again.
        if (!ispaused)
        {
            Time.timeScale = 1;
        }
        else if (ispaused)
        {
            Time.timeScale = 0;
        }

        if (currentScreenOrientation != (int)Screen.orientation)
        {
            currentScreenOrientation = (int)Screen.orientation;
            // Initialization repeats each time the orientation value changes.
            initializePollfish();
        }
    }

    public void OnEnable()
    {
        // OnEnable runs before Start and every Update, so initializePollfish always sees this key.
        apiKey = "YOUR_POLLFISH_API_KEY";
    }

    private void initializePollfish()
    {
        
        if (curGridInt == 1)
            customMode = true;
        else
            customMode = false;

        Pollfish.PollfishInitFunction((int)pollfishPosition, indPadding, apiKey, debugMode, customMode);
        PollfishEventListener.resetStatus();
        if (customMode)
        {
            // In custom mode the Pollfish indicator is hidden right after initialization.
            Pollfish.HidePollfish();
        }
    }

    public void _showPollfishAd()
    {
        if (Pollfish.IsPollfishPresent())
        {
            initializePollfish();
        }
        else
        {
            // The callback runs after OK is pressed, so Pollfish is initialized again even when no
            // survey was present.
            MobileNativePopups.OpenAlertDialog("Sorry!", "We don't have a survey for you at the moment. Please try again later.", "OK", () =>
            {
                initializePollfish();
            });
        }
    }

}
