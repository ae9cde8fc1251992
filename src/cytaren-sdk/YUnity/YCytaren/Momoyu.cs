using UnityEngine;

#if (UNITY_IOS || UNITY_ANDROID || UNITY_TVOS || UNITY_WEBGL)
using UnityEngine.SocialPlatforms;
#endif



public class Momoyu
{

    public static bool IsNormal
    {
        get
        {
            return CytarenSdk.Instance.serviceAdStatus == 1 || CytarenSdk.Instance.serviceAdStatus == 3;
        }
    }
    public static bool IsFrequant
    {
        get
        {
            return CytarenSdk.Instance.serviceAdStatus == 4;
        }
    }

    public static bool onlyPangolin
    {
        get
        {
            if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MOMOYU)
            {
                return false;
            }

            return CytarenSdk.UnityJo.CallStatic<bool>("onlyPangolin");
        }
    }

    private static float last_interstitial_time = -300f;
    public static float last_closed_banner_time = -180f;

    public static void PlayFullVideo()
    {
        ShowNewInterstitial();
    }

    private static int interLimitTime
    {
        get
        {
            return newInterstitialLimitTime;
        }
    }

    private static int fullScreenLimitTime
    {
        get
        {
            return newInterstitialLimitTime;
        }
    }

    private static int newInterstitialLimitTime
    {
        get
        {
            int sec = onlyPangolin ? 180 : 300;
            if (IsNormal)
                sec = onlyPangolin ? 180 : 300;
            if (IsFrequant)
                sec = 30;

            return sec;
        }
    }

    private static int bannerLimitTime
    {
        get
        {
            int sec = 180;

            if (IsNormal)
                sec = 180;
            if (IsFrequant)
                sec = 30;
            return sec;
        }
    }

    public static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(Momoyu)");
        CytarenSdk.SimAdsStatus("Interstitial", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MOMOYU)
        {
            return;
        }

        CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
    }

    public static void ShowInterstitial()
    {
        ShowNewInterstitial();
    }

    public static void ShowNewInterstitial()
    {
        if (Time.unscaledTime - last_newInterstitial_time > newInterstitialLimitTime)
        {
            last_newInterstitial_time = Time.unscaledTime;

            CytarenSdk.LogD("NewInterstitial(Momoyu)");
            CytarenSdk.SimAdsStatus("NewInterstitial", true);

            if (!CytarenSdk.isShowGameAd)
            {
                Application.Quit();
                return;
            }

            if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MOMOYU)
            {
                return;
            }
            CytarenSdk.UnityJo.CallStatic("showNewInterstitialAd");
        }
    }

    public static void ShowBanner(int offset)
    {
        if (Time.unscaledTime - last_closed_banner_time > bannerLimitTime)
        {
            if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MOMOYU)
            {
                return;
            }
            CytarenSdk.UnityJo.CallStatic("showBanner", offset);
        }
    }

    private static float last_fullVideo_time = -180f;
    private static float last_newInterstitial_time = -300f;

    public static void UpdateLastClosedBannerTime()
    {
        Debug.Log("********* UpdateLastClosedBannerTime");
        last_closed_banner_time = Time.unscaledTime;
    }
}
