/*
 * Routes ad requests across Unity Ads, AdMob and Chartboost through their static singletons. Each
 * method tries one network and falls back to the next when the call returns false, in either a
 * random or a fixed order. Most show methods stamp preTime, and showAllAdsFromFocus compares
 * against it so an ad on regaining focus or resuming is shown at most once every 2 seconds. The
 * focus and pause handlers reach that method through the static ads instance that Start registers.
 */
using UnityEngine;

public class Ads : MonoBehaviour
{

    public static bool HasPlayedGame;
    public static bool LoadingAdsShowed;

    public static Ads ads;

    /// <summary>
    /// Time.time of the most recent ad request; read by the 2-second check in showAllAdsFromFocus.
    /// </summary>
    private float preTime = 0f;

    private string msg = string.Empty;

    public static bool bFirst = true;
    /// <summary>
    /// Incremented only by showAllAds, whether or not an ad actually appeared.
    /// </summary>
    public static int showAdsCount = 0;

    void Start()
    {
        // Until Start runs, ads stays null and the focus and pause handlers do nothing.
        ads = this;

    }
   
    public void ShowRewordAds()
    {
        preTime = Time.time;
        // The integer overload of Random.Range excludes its upper bound, so this is 0 or 1 and
        // each network is tried first half the time.
        if (Random.Range(0, 2) == 0)
        {
            if (!UnityAds.unityads.ShowRewordAd())
            {
                AdmobAds.admobAds.ShowAdMobRewardVideo();
            }
        }
        else
        {
            if (!AdmobAds.admobAds.ShowAdMobRewardVideo())
            {
                UnityAds.unityads.ShowRewordAd();
            }
        }
    }
    public void ShowRewordAdsChartboost()
    {
        preTime = Time.time;
        // Chartboost is tried first here, then Unity Ads, then AdMob.
        if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
        }
        else
        {
            if (!UnityAds.unityads.ShowRewordAd())
            {
                AdmobAds.admobAds.ShowAdMobRewardVideo();
            }
        }
    }
    private static int show3Ads = -1;
    public void showAllAds(System.Action action)
    {
        preTime = Time.time;
        // The result is only 0 or 1, so the default case is reached only if the range is widened.
        int chartboost = Random.Range(0, 2);
        bool bShow = true;
        switch (chartboost)
        {
            case 0:
                bShow = showChartboost(action);
                break;
            case 1:
                bShow = showAdMobInterstitial(action);
                break;
            default:
                bShow = showAdMobInterstitial(action);
                break;
        }
        showAdsCount++;
        // bShow is true only when showChartboost displayed a Chartboost ad; on the other paths the
        // action is passed to the AdMob call and is not run here.
        if (bShow && action != null)
        {
            action();
        }
    }

    private bool showAdMobInterstitial(System.Action action)
    {
        // The order is AdMob, then Chartboost, then Unity Ads. After a successful AdMob call
        // Chartboost is preloaded, and false is returned on both branches.
        if (!AdmobAds.admobAds.showAdMobInterstitial(action))
        {

            if (!ChartboostAds.chartboostAds.showChartboost())
            {
                UnityAds.unityads.ShowAds();
            }

            return false;
        }
        else
        {
            ChartboostAds.chartboostAds.loadChartboost();
            return false;
        }
    }

    public bool showAdMobInterstitialOnly(System.Action action)
    {
        preTime = Time.time;
        return AdmobAds.admobAds.showAdMobInterstitialOnly(action);
    }

    private bool showChartboost(System.Action action)
    {
        // On a Chartboost success AdMob is preloaded and true is returned, so showAllAds runs the
        // action itself.
        if (!ChartboostAds.chartboostAds.showChartboost())
        {
            if (!AdmobAds.admobAds.showAdMobInterstitialOnly(action))
            {
                UnityAds.unityads.ShowAds();
                return false;
            }
            else
            {
                return false;
            }
        }
        else
        {
            AdmobAds.admobAds.loadAdmob();
            return true;
        }
    }
    public bool showChartboost2(System.Action action)
    {
        preTime = Time.time;
        // The order is Chartboost, then Unity Ads, then AdMob. The action runs here when either of
        // the first two shows; otherwise it is handed to AdMob and false is returned.
        if (!ChartboostAds.chartboostAds.showChartboost())
        {
            if (!UnityAds.unityads.ShowAds())
            {
                AdmobAds.admobAds.showAdMobInterstitialOnly(action);
                return false;
            }
            else
            {
                if (action != null)
                {
                    action();
                }
                return true;
            }
        }
        else
        {
            AdmobAds.admobAds.loadAdmob();
            if (action != null)
            {
                action();
            }
            return true;
        }
    }
    public bool showUnityAds(System.Action action)
    {
        preTime = Time.time;
        // This is the same as showChartboost2 with Unity Ads tried before Chartboost.
        if (!UnityAds.unityads.ShowAds())
        {
            if (!ChartboostAds.chartboostAds.showChartboost())
            {
                AdmobAds.admobAds.showAdMobInterstitialOnly(action);
                return false;
            }
            else
            {
                if (action != null)
                {
                    action();
                }
                return true;
            }
        }
        else
        {
            AdmobAds.admobAds.loadAdmob();
            if (action != null)
            {
                action();
            }
            return true;
        }
    }

    public void displayBanner()
    {
        AdmobAds.admobAds.displayAdmobBanner();
    }
    public void hideBanner()
    {
        AdmobAds.admobAds.hideAdmobBanner();
    }

    public bool showChartboost3()
    {
        preTime = Time.time;
        // There is no AdMob fallback and no callback: the result is true when Chartboost or Unity
        // Ads showed.
        if (!ChartboostAds.chartboostAds.showChartboost())
        {
            if (!UnityAds.unityads.ShowAds())
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            AdmobAds.admobAds.loadAdmob();
            return true;
        }
    }
    public bool showUnityAds2()
    {
        preTime = Time.time;
        if (!UnityAds.unityads.ShowAds())
        {
            if (!ChartboostAds.chartboostAds.showChartboost())
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            AdmobAds.admobAds.loadAdmob();
            return true;
        }
    }
    public void showAllAds2()
    {
        preTime = Time.time;
        int chartboost = Random.Range(0, 2);
        // The bool returned by either branch is discarded.
        switch (chartboost)
        {
            case 0:
                showChartboost3();
                break;
            case 1:
                showUnityAds2();
                break;
            default:
                showUnityAds2();
                break;
        }
    }

    public void showAllAdsFromFocus()
    {
         // Example: with preTime 10.0, focus at 11.5 gives 1.5 and is skipped, while focus at 12.0
         // shows an ad.
         if(Time.time - preTime >= 2f)
        {
            preTime = Time.time;
            showAllAds2();
            // The AdmobAds flag is cleared after each throttled attempt.
            AdmobAds.bShowAdmobIng = false;
        }
    }
void OnApplicationFocus(bool b)
{
    // True means the app regained focus; if this and the resume below fire close together, the
    // 2-second check lets only the first through.
    if(b)
    {
        if(ads!= null)
        {
            ads.showAllAdsFromFocus();
        }
    }
    Debug.Log("OnApplicationFocus" +b);
}
void OnApplicationPause(bool b)
{
    // False means the app is resuming from pause.
    if(!b)
    {
        if(ads!= null)
        {
            ads.showAllAdsFromFocus();
        }
    }
    Debug.Log("OnApplicationPause" +b);
}

}
