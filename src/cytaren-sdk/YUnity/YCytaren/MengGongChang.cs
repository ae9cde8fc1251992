using System;
using UnityEngine;

#if (UNITY_IOS || UNITY_ANDROID || UNITY_TVOS || UNITY_WEBGL)
using UnityEngine.SocialPlatforms;
#endif



public class MengGongChang
{
    private static int fullScreenLimitTime
    {
        get
        {
            return 30;
        }
    }

    public static void ShowInter()
    {
        CytarenSdk.LogD("Interstitial(MGC)");
        CytarenSdk.SimAdsStatus("Interstitial", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MGC)
        {
            return;
        }

        CytarenSdk.UnityJo.CallStatic("showInterstitialAd");
    }

    public static void ShowInterstitial()
    {
        ShowInter();
    }

    public static void PlayFullVideo()
    {
        CytarenSdk.LogD("PlayFullVideo(MGC)");
        CytarenSdk.SimAdsStatus("FullVideo", true);

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MGC)
        {
            return;
        }

        CytarenSdk.UnityJo.CallStatic("playFullVideo");
    }

    private static float last_fullVideo_time;

    public static void PlayFullVideoTime()
    {
        if (CytarenSdk.Instance.CurrentSdkType == AdSdkType.MGC || CytarenSdk.Instance.TEST_MGC)
        {
            if (Time.unscaledTime - last_fullVideo_time > fullScreenLimitTime)
            {
                CytarenSdk.LogD("PlayFullVideoTime(MGC)");
                CytarenSdk.SimAdsStatus("FullVideo", true);
                last_fullVideo_time = Time.unscaledTime;
                PlayFullVideo();
            }
        }
    }

    private static void PlayRewardVideo()
    {
        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MGC)
        {
            return;
        }

        if (!CytarenSdk.isShowGameAd)
        {
            Application.Quit();
            return;
        }

        //播放奖励视频广告
        CytarenSdk.UnityJo.CallStatic("playVideo");
    }

    public static void PlayVideo(Action _delegateEvent)
    {
        if (Application.platform != RuntimePlatform.Android || CytarenSdk.IsNoAds || CytarenSdk.Instance.CurrentSdkType != AdSdkType.MGC)
        {
            return;
        }
        CytarenSdk.videoComplete = _delegateEvent;
        PlayRewardVideo();
    }
}
