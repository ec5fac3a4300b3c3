using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the app anew: the stand-in engine and SDKs forget the last scene and its handlers, and the
/// scene starts as the example's does, with Elements and GameManager.
/// </summary>
static class Scene
{
    public static StringWriter log;

    public static GameObject Load()
    {
        Engine.behaviours.Clear();
        Engine.coroutines.Clear();
        foreach (FieldInfo field in typeof(Engine).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
        {
            if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                field.SetValue(null, null);
        }
        RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
        PlayerPrefs.SetInt("coins", 0);
        Console.SetOut(log = new StringWriter());

        GameObject scene = new GameObject();
        Elements elements = scene.AddComponent<Elements>();
        elements.txtGlobalCoins = scene.AddComponent<Text>();
        elements.panelBlock = scene.AddComponent<Image>();
        scene.AddComponent<GameManager>();
        return scene;
    }

    /// <summary>How many logged lines start with the given text.</summary>
    public static int Logged(string start) => log.ToString().Split('\n').Count(line => line.StartsWith(start));

    public static int Coins => PlayerPrefs.GetInt("coins", 0);
}
