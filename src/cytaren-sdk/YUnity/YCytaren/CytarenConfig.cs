/*
 * Serializable per-SDK ad setting stored in CytarenSdk.Instance.commonCheatAds. Static lookups
 * find the first entry whose sdkType equals the current SDK type. The ad type is looked up again
 * on every call and falls back to AdType.None. The time interval is looked up once, cached, and
 * falls back to 30 seconds.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class CommonCheatAd
{
    private const float DEFAULT_TIME_INTERVAL = 30f;
    [SerializeField]
    public AdSdkType sdkType;
    [SerializeField]
    public AdType adType;
    [SerializeField]
    public float timeInterval = DEFAULT_TIME_INTERVAL;
    
    /// <summary>
    /// -1 means not looked up yet. After the first lookup the value stays fixed, so later changes
    /// to the list or to CurrentSdkType are not seen.
    /// </summary>
    private static float _timeInterval = -1f;

    public CommonCheatAd()
    {
    }
    
    public CommonCheatAd(AdSdkType sdkType, AdType adType, float timeInterval)
    {
        this.sdkType = sdkType;
        this.adType = adType;
        this.timeInterval = timeInterval;
    }

    public static AdType GetAdTypeBySdkType()
    {
        List<CommonCheatAd> list = CytarenSdk.Instance.commonCheatAds;
        // Find returns the first match, so with duplicate sdkType entries the earliest one
        // decides.
        CommonCheatAd ad = list.Find(a => a.sdkType == CytarenSdk.Instance.CurrentSdkType);
        return ad != null ? ad.adType : AdType.None;
    }

    public static float GetTimeIntervalBySdkType()
    {
        if (_timeInterval < 0)
        {
            List<CommonCheatAd> list = CytarenSdk.Instance.commonCheatAds;
            CommonCheatAd ad = list.Find(a => a.sdkType == CytarenSdk.Instance.CurrentSdkType);
            _timeInterval = ad != null ? ad.timeInterval : DEFAULT_TIME_INTERVAL;
        }
        return _timeInterval;
    }

}
