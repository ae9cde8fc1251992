/*
 * Routes rewarded videos, interstitials, toasts, native-ad closing and a camera permission
 * request, either to a channel class picked by sdkInfo.sdkType or to the Android plug-in. On any
 * platform but Android, it logs or simulates them instead. Instance is set in Awake, so the static
 * members that read it need a scene instance to have awoken first. A rewarded video's callback
 * waits in videoComplete until VideoComplete takes it and runs it once; off Android, PlayVideo
 * does that before it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The SDK core: the current channel, the ads it shows, and the simulated ads where no ad plug-in runs.
/// </summary>
public class CytarenSdk : MonoBehaviour
{
    public enum Permission
    {
        CAMERA
    }

    /// <summary>
    /// Holds whichever component ran Awake last; IsNoAds and PlayVideo dereference it.
    /// </summary>
    public static CytarenSdk Instance;
    public static bool isShowGameAd = true;
    /// <summary>
    /// Only one callback waits at a time: a later PlayVideo outside the MGC branch replaces one
    /// whose VideoComplete never came.
    /// </summary>
    public static Action videoComplete;
    private static AndroidJavaClass _unityJo;

    [SerializeField]
    public SdkInfo sdkInfo = new SdkInfo();
    [SerializeField]
    public int serviceAdStatus;
    [SerializeField]
    public bool TEST_MGC;
    [SerializeField]
    public bool TEST_ERSANSAN;
    [SerializeField]
    public List<CommonCheatAd> commonCheatAds = new List<CommonCheatAd>();
    [SerializeField]
    public LoadingVideoAdsProcess loadingAdPref;

    public AdSdkType CurrentSdkType
    {
        get { return sdkInfo.sdkType; }
    }

    public static bool IsNoAds
    {
        get { return Instance.sdkInfo.noAd; }
    }

    public static AndroidJavaClass UnityJo
    {
        get
        {
            // Created on first use and reused by every later plug-in call.
            if (_unityJo == null)
            {
                _unityJo = new AndroidJavaClass("com.cytaren.sdk.CytarenSdk");
            }
            return _unityJo;
        }
    }

    private static bool IsPluginRunning
    {
        // Any platform but Android, the editor included, takes the simulated or logging branches.
        get { return Application.platform == RuntimePlatform.Android; }
    }

    private void Awake()
    {
        Instance = this;
    }

    public static void LogD(string message)
    {
        Debug.Log("[CytarenSdk] " + message);
    }

    public static void SimAdsStatus(string kind, bool shown)
    {
        if (!IsPluginRunning)
        {
            Debug.Log("[SimAds] " + kind + (shown ? " shown" : " closed"));
        }
    }

    public void ShowInterstitial()
    {
        switch (CurrentSdkType)
        {
            case AdSdkType.MGC:
                MengGongChang.ShowInterstitial();
                break;
            case AdSdkType.ERSANSAN:
                Ersansan.ShowInterstitial();
                break;
            case AdSdkType.MOMOYU:
                Momoyu.ShowInterstitial();
                break;
        }
    }

    public static void PlayVideo(Action action)
    {
        if (IsPluginRunning)
        {
            // MGC takes the callback itself; other channels leave it for the plug-in's
            // VideoComplete message.
            if (Instance.CurrentSdkType == AdSdkType.MGC)
            {
                MengGongChang.PlayVideo(action);
            }
            else
            {
                videoComplete = action;
                UnityJo.CallStatic("playVideo");
            }
            return;
        }
        // Off Android the video counts as watched at once: the loading process gets false, and the
        // callback runs synchronously before PlayVideo returns.
        LoadingVideoAdsProcess.Instance.ResetLoadingHint();
        LoadingVideoAdsProcess.Instance.ProcessLoadingResult(false);
        SimAdsStatus("RewardVideo", true);
        videoComplete = action;
        Instance.VideoComplete(string.Empty);
    }

    // The plug-in's message when the rewarded video has been watched.
    public void VideoComplete(string message)
    {
        // Clearing before invoking means a repeated message runs nothing, and the callback can
        // start another PlayVideo without its new callback being wiped.
        Action action = videoComplete;
        videoComplete = null;
        if (action != null)
        {
            action();
        }
    }

    public void CloseBigNative()
    {
        LogD("CloseBigNative");
        SimAdsStatus("BigNative", false);
        // The native call goes out only on Android and only when the channel shows ads; the two
        // log lines run regardless.
        if (IsPluginRunning && !IsNoAds)
        {
            UnityJo.CallStatic("closeBigNative");
        }
    }

    public void RequestPermission(Permission permission, Action granted, Action denied)
    {
        // Whatever permission is passed, the request is for WebCam authorization, and exactly one
        // of the two callbacks runs once it completes.
        StartCoroutine(AskPermission(granted, denied));
    }

    private IEnumerator AskPermission(Action granted, Action denied)
    {
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            granted();
        }
        else
        {
            denied();
        }
    }

    public static void showToast(string message)
    {
        if (IsPluginRunning)
        {
            UnityJo.CallStatic("showToast", message);
        }
        else
        {
            Debug.Log("[Toast] " + message);
        }
    }
}
