using UnityEngine;

/// <summary>
/// Singleton that keeps the coin balance and the user's unique id in PlayerPrefs and tells whether
/// the device is online.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void _addAmountOfCoins(int amount)
    {
        int coins = PlayerPrefs.GetInt("coins", 0) + amount;
        PlayerPrefs.SetInt("coins", coins);
        Elements.instance.txtGlobalCoins.text = coins.ToString();
    }

    /// <summary>
    /// Stores the device's unique id under "identifier", unless one is stored already.
    /// </summary>
    public void _getUniqueId()
    {
        if (PlayerPrefs.GetString("identifier", string.Empty).Equals(string.Empty))
        {
            PlayerPrefs.SetString("identifier", SystemInfo.deviceUniqueIdentifier);
        }
    }

    public bool checkInternetConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
