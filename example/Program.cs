// The start: builds the scene as Unity would load it, lets the stand-in engine run past the one-second waits,
// then taps each ad, wall and survey button once and prints the balance.
using System;
using GoogleMobileAds.Api;
using NativeX.UnityPlugin;
using Playerize;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// What the user and the ad networks do in this run.
RewardBasedVideoAd.failingLoads = 1;
Advertisement.result = ShowResult.Finished;
IronSource.Agent.offerwallCredits = 10;
NativeXPlugin.pendingRewards.Add(new NativeXReward { Amount = 3 });
NativeXPlugin.pendingRewards.Add(new NativeXReward { Amount = 4 });
Pollfish.surveyPresent = false;
SuperRewards.pointsEarned = 25;

GameObject scene = new GameObject();
Elements elements = scene.AddComponent<Elements>();
elements.txtGlobalCoins = scene.AddComponent<Text>();
elements.panelBlock = scene.AddComponent<Image>();
scene.AddComponent<GameManager>();
AdmobAdvertisement admob = scene.AddComponent<AdmobAdvertisement>();
UnityAdvertisement unityAds = scene.AddComponent<UnityAdvertisement>();
IronAdvertisement iron = scene.AddComponent<IronAdvertisement>();
NativeXAdvertisement nativeX = scene.AddComponent<NativeXAdvertisement>();
PoolFishAd pollfish = scene.AddComponent<PoolFishAd>();
SuperRewardsAdvertisement superRewards = scene.AddComponent<SuperRewardsAdvertisement>();
TapResearchAd tapResearch = scene.AddComponent<TapResearchAd>();

while (Engine.time < 1.5f)
    Engine.Frame();

Tap("AdMob video", admob._showAdmobVideo);
Tap("Unity video", () => unityAds.ShowAd());
Tap("ironSource video", iron._showVideo);
Tap("ironSource offerwall", iron._showOffer);
Tap("NativeX wall", nativeX._showNativeXWall);
Tap("Pollfish survey", pollfish._showPollfishAd);
Tap("SuperRewards wall", superRewards._showOfferWall);
Tap("TapResearch survey", tapResearch._OnTakeSurvey);

void Tap(string button, Action onClick)
{
    Console.WriteLine("> " + button);
    onClick();
    Engine.Frame();
    Console.WriteLine("  balance: " + PlayerPrefs.GetInt("coins", 0));
}
