using UnityEngine;

#if (UNITY_IOS || UNITY_ANDROID || UNITY_TVOS || UNITY_WEBGL)
using UnityEngine.SocialPlatforms;
#endif



public class Ersansan
{
    public static bool IsPingCeZhong
    {
        get
        {
            return CytarenSdk.Instance.serviceAdStatus == 3;
        }
    }
    public static bool IsPingCeOver
    {
        get
        {
            return CytarenSdk.Instance.serviceAdStatus == 4;
        }
    }

    private static void PlayFullVideo()
    {
        CytarenSdk.LogD("PlayFullVideo(233)");
        CytarenSdk.SimAdsStatus("FullVideo", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.ERSANSAN)
        {
            return;
        }

        CytarenSdk.UnityJo.CallStatic("playFullVideo");
    }

    private static int interLimitTime
    {
        get
        {
            int sec = 60;
            if (IsPingCeZhong)
                sec = 60;
            if (IsPingCeOver)
                sec = 10;
            return sec;
        }
    }

    private static int fullScreenLimitTime
    {
        get
        {
            int sec = 60;
            if (IsPingCeZhong)
                sec = 90;
            if (IsPingCeOver)
                sec = 10;
            return sec;
        }
    }

    private static float last_interstitial_time = -60f;

    public static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(233)");
        CytarenSdk.SimAdsStatus("Interstitial", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.ERSANSAN)
        {
            return;
        }

        CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
    }

    public static void ShowInterstitial()
    {
        if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
        {
            PlayFullVideo();
            last_fullVideo_time = Time.unscaledTime;
        }
        else if (Time.unscaledTime - last_interstitial_time > interLimitTime)
        {
            ShowInter();
            last_interstitial_time = Time.unscaledTime;
        }
    }

    private static float last_fullVideo_time;

    public static bool requireThreeMinutes;
    private static float last_reward_video_time;

    public static void PlayFullVideoTime()
    {
        if (CytarenSdk.Instance.CurrentSdkType == AdSdkType.ERSANSAN || CytarenSdk.Instance.TEST_ERSANSAN)
        {
            if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
            {
                CytarenSdk.LogD("PlayFullVideoTime(233)");
                CytarenSdk.SimAdsStatus("FullVideo", true);
                last_fullVideo_time = Time.unscaledTime;
                if (!CytarenSdk.isShowGameAd)
                {
                    Application.Quit();
                    return;
                }
                if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.ERSANSAN)
                {
                    return;
                }

                CytarenSdk.UnityJo.CallStatic("playFullVideo");
            }
        }
    }

    private static float last_inter_fullVideo_time;
    public static void CheckShowInterSanfenZhong()
    {
        if (!requireThreeMinutes) return;
        if (!IsPingCeOver) return;
        int interval = 180;
        if (Time.unscaledTime - last_inter_fullVideo_time < interval)
        {
            return;
        }
        last_inter_fullVideo_time = Time.unscaledTime;
        PlayFullVideo();
    }
}
