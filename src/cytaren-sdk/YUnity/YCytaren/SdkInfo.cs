using System.Collections.Generic;
using System;
using UnityEngine;

#if (UNITY_IOS || UNITY_ANDROID || UNITY_TVOS || UNITY_WEBGL)
using UnityEngine.SocialPlatforms;
#endif

public class SdkInfo
{
    public AdSdkType sdkType;
    public bool noAd = false;

    public SdkInfo()
    {
    }

    public SdkInfo(AdSdkType currentSdk, bool noAd)
    {
        this.sdkType = currentSdk;
        this.noAd = noAd;
    }

    public Dictionary<string, object> toDict()
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("sdkType", this.sdkType.ToString());
        dict.Add("noAd", this.noAd.ToString());
        return dict;
    }

    public static SdkInfo toSdkInfo(Dictionary<string, object> dict)
    {
        var sdkType = (AdSdkType) Enum.Parse(typeof(AdSdkType), dict["sdkType"].ToString());
        var noAd = Boolean.Parse(dict["noAd"].ToString());
        return new SdkInfo(sdkType, noAd);
    }
}
