// Stand-in for the three ad networks (AdMob, Unity Ads, Chartboost) as the game reaches them: no
// adverts are fetched. Each network's public fill says whether it has an ad to show; it is false
// until the scene or a test sets it. A show logs what it showed, or that it had none.
using System;
using UnityEngine;

public class AdNetwork : MonoBehaviour
{
    public bool fill;

    protected bool Show(string ad)
    {
        Debug.Log(name + (fill ? " shows " : " has no ") + ad);
        return fill;
    }
}

public class AdmobAds : AdNetwork
{
    public static AdmobAds admobAds;
    public static bool bShowAdmobIng;

    void Awake()
    {
        admobAds = this;
    }

    public bool ShowAdMobRewardVideo() => ShowAd("reward video", null);

    public bool showAdMobInterstitial(Action action) => ShowAd("interstitial", action);

    public bool showAdMobInterstitialOnly(Action action) => ShowAd("interstitial", action);

    // An ad that shows is on screen until the game clears bShowAdmobIng; this one closes at once.
    bool ShowAd(string ad, Action closed)
    {
        if (!Show(ad))
        {
            return false;
        }
        bShowAdmobIng = true;
        closed?.Invoke();
        return true;
    }

    public void loadAdmob() => Debug.Log(name + " loads");

    public void displayAdmobBanner() => Debug.Log(name + " shows the banner");

    public void hideAdmobBanner() => Debug.Log(name + " hides the banner");
}

public class UnityAds : AdNetwork
{
    public static UnityAds unityads;

    void Awake()
    {
        unityads = this;
    }

    public bool ShowRewordAd() => Show("reward video");

    public bool ShowAds() => Show("video");
}

public class ChartboostAds : AdNetwork
{
    public static ChartboostAds chartboostAds;

    void Awake()
    {
        chartboostAds = this;
    }

    public bool showChartboost() => Show("interstitial");

    public void loadChartboost() => Debug.Log(name + " loads");
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static bool hasRewardedVideo(CBLocation location) => ChartboostAds.chartboostAds.fill;

        public static void showRewardedVideo(CBLocation location) => Debug.Log("Chartboost shows reward video");
    }
}
