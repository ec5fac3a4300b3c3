/*
 * Waits one second, then initializes SuperRewards with the "identifier" stored in PlayerPrefs; if
 * that value is empty at that moment, initialization is skipped and not retried. The earned-points
 * callback only logs. _showOfferWall turns on the blocking panel and hides the AdMob banner before
 * opening the wall.
 */
using System.Collections;
using UnityEngine;
using Playerize;

public class SuperRewardsAdvertisement : MonoBehaviour
{
    public static SuperRewardsAdvertisement instance;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        if (!PlayerPrefs.GetString("identifier", string.Empty).Equals(string.Empty))
        {
            SuperRewards.Initialize("YOUR_SUPERREWARDS_APP_HASH", PlayerPrefs.GetString("identifier", string.Empty), callback, true);
        }
    }

    void callback(int pointsEarned)
    {
        Debug.Log("You have earned: " + pointsEarned);
    }

    public void _showOfferWall()
    {
        Elements.instance.panelBlock.gameObject.SetActive(true);
        // hideBanner needs AdmobAdvertisement.showBanner to have run, or its bannerView is null.
        AdmobAdvertisement.instance.hideBanner();
        SuperRewards.ShowOfferWall();
    }
}
