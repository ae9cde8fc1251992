using System;
using System.Collections.Generic;
using CyraTo;
using CyraTo.Common;
using CyraTo.Core;
using CyraTo.Platforms.Other;
using UnityEngine;
using Xunit;

// The SDK and CyraTo calls, then the channels' timing rules.
public class AdTests
{
    private class HeardNotifier : Notifier
    {
        public readonly List<string> Heard = new List<string>();

        public override void OnAdLoaded(object _sender, EventParamsAd _paramsAd)
        {
            Heard.Add("loaded " + _paramsAd.s_adUnitNetwork + " " + _paramsAd.s_adUnitType + " " + _paramsAd.s_adUnitIndex);
        }

        public override void OnAdRewarded(object _sender, EventParamsAd _paramsAd)
        {
            Heard.Add("rewarded " + _paramsAd.s_adUnitNetwork + " " + _paramsAd.s_adUnitType + " " + _paramsAd.s_adUnitIndex);
        }
    }

    [Fact]
    public void SdkShowsTheChannelsInterstitialPlaysRewardedVideoAndKeepsItsInfo()
    {
        Salon.Start();
        bool rewarded = false;
        // The callback has already run when PlayVideo returns, because rewarded is checked on the
        // next line.
        CytarenSdk.PlayVideo(() => rewarded = true);
        Assert.True(rewarded);
        Assert.Equal(1, Salon.Count("[SimAds] RewardVideo shown"));

        CytarenSdk.Instance.sdkInfo = new SdkInfo(AdSdkType.ERSANSAN, false);
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(1, Salon.Count("[CytarenSdk] Interstitial(233)"));

        // This is a round trip through strings: toDict stores the enum and the bool with ToString,
        // and toSdkInfo parses them back.
        var dict = new SdkInfo(AdSdkType.MOMOYU, true).toDict();
        SdkInfo back = SdkInfo.toSdkInfo(dict);
        Assert.Equal(AdSdkType.MOMOYU, back.sdkType);
        Assert.True(back.noAd);

        CytarenSdk.Instance.sdkInfo = new SdkInfo(AdSdkType.MGC, false);
        Assert.Equal(AdType.Interstitial, CommonCheatAd.GetAdTypeBySdkType());
        YSupport.AdsHide(true);
        Assert.False(YSupport.m_isAds);
    }

    [Fact]
    public void CyraToNotifierHearsThePlatformsEventsAndHelpersAnswer()
    {
        Salon.Relaunch();
        var notifier = new HeardNotifier();
        IAdUnitNotifier platform = YSDK.GetNotifiers();
        Assert.IsType<OtherNotifier>(platform);
        platform.OnAdLoaded(4, 1);
        platform.OnAdRewarded(0, 2, "coins", "5");
        // Events are heard in call order, with the numeric codes (4, 1) and (0, 2) reported as the
        // names given here.
        Assert.Equal(new[] { "loaded facebook banner 1", "rewarded admob reward 2" }, notifier.Heard);

        // 0.5 becomes 7F, so 0.5 * 255 = 127.5 is truncated to 127 rather than rounded.
        Assert.Equal("#FF7F00", Extra.GetColorConversion(new Color(1f, 0.5f, 0f)));
        IAdUnitData data = new GameObject("Extra").AddComponent<OtherExtra>();
        Assert.Equal("com.dummy.test", data.GetStoreIdentifier());
        Assert.Single(data.GetAdmobReward());

        var bridge = new IosBridgeTemp();
        Assert.Null(bridge.GetNotifiers());
        bridge.ShowToast(2, "hi");
        Assert.Contains("IosBridgeTemp <> ShowToast  -> 2 | hi", Salon.Logs);
        new GameObject("GUI").AddComponent<C_OnGUI>().methodCallback(new object[] { true, "coins", 5 });
        Assert.Contains("REWARDED FINISH -> key=coins value=5", Salon.Logs);
    }

    [Fact]
    public void StoreIdentifierIsKeptOnlyWhenItIsTheApplications()
    {
        Salon.Relaunch();
        OtherExtra extra = new GameObject("Extra").AddComponent<OtherExtra>();
        // m_storeIdentifier is private, so reflection sets it to Application.identifier to reach
        // the matching case.
        typeof(AdUnitData).GetField("m_storeIdentifier", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(extra, Application.identifier);
        Assert.Equal(Application.identifier, extra.GetStoreIdentifier());
    }

    [Fact]
    public void MomoyuInterstitialAndBannerWaitLongerUnlessServiceIsFrequent()
    {
        CytarenSdk sdk = Salon.StartSdk(AdSdkType.MOMOYU, 1);
        EngineLoop.Frame();
        CytarenSdk.Instance.ShowInterstitial();
        // At serviceAdStatus 1, the second call 40 s later is still refused.
        EngineLoop.Run(40f);
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(1, Salon.Count("[CytarenSdk] NewInterstitial(Momoyu)"));

        // serviceAdStatus 4 lifts that wait, so the very next call shows.
        sdk.serviceAdStatus = 4;
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(2, Salon.Count("[CytarenSdk] NewInterstitial(Momoyu)"));

        // The banner call goes through UnityJo only on Android. A show right after a close makes
        // no call; one 31 s later does.
        Application.platform = RuntimePlatform.Android;
        Momoyu.UpdateLastClosedBannerTime();
        Momoyu.ShowBanner(0);
        Assert.Empty(CytarenSdk.UnityJo.calls);
        EngineLoop.Run(31f);
        Momoyu.ShowBanner(0);
        Assert.Equal(new[] { "showBanner" }, CytarenSdk.UnityJo.calls);
    }

    [Fact]
    public void ErsansanAlternatesInterstitialAndFullVideoAndKeepsTheThreeMinuteRule()
    {
        Salon.StartSdk(AdSdkType.ERSANSAN, 4);
        EngineLoop.Frame();
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(1, Salon.Count("[CytarenSdk] Interstitial(233)"));
        // A second interstitial 5 s later is refused. At 11 s the next call plays a full video
        // instead.
        EngineLoop.Run(5f);
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(1, Salon.Count("[CytarenSdk] Interstitial(233)"));
        EngineLoop.Run(6f);
        CytarenSdk.Instance.ShowInterstitial();
        Assert.Equal(1, Salon.Count("[CytarenSdk] PlayFullVideo(233)"));

        // Without requireThreeMinutes this plays nothing. With it, 160 s after the last full video
        // is too soon and 170 s is enough.
        Ersansan.CheckShowInterSanfenZhong();
        Assert.Equal(1, Salon.Count("[CytarenSdk] PlayFullVideo(233)"));
        Ersansan.requireThreeMinutes = true;
        Ersansan.CheckShowInterSanfenZhong();
        Assert.Equal(1, Salon.Count("[CytarenSdk] PlayFullVideo(233)"));
        EngineLoop.Run(160f);
        Ersansan.CheckShowInterSanfenZhong();
        Assert.Equal(1, Salon.Count("[CytarenSdk] PlayFullVideo(233)"));
        EngineLoop.Run(10f);
        Ersansan.CheckShowInterSanfenZhong();
        Assert.Equal(2, Salon.Count("[CytarenSdk] PlayFullVideo(233)"));
    }

    [Fact]
    public void MengGongChangFullVideoWaitsThirtySecondsAndOnlyForItsChannel()
    {
        CytarenSdk sdk = Salon.StartSdk(AdSdkType.MOMOYU, 1);
        EngineLoop.Run(31f);
        // With the channel MOMOYU and TEST_MGC unset, nothing plays even after 31 s. Once it is
        // set, the first call plays, 29 s later is too soon, and 31 s is enough.
        MengGongChang.PlayFullVideoTime();
        Assert.Equal(0, Salon.Count("[CytarenSdk] PlayFullVideoTime(MGC)"));
        sdk.TEST_MGC = true;
        MengGongChang.PlayFullVideoTime();
        EngineLoop.Run(29f);
        MengGongChang.PlayFullVideoTime();
        Assert.Equal(1, Salon.Count("[CytarenSdk] PlayFullVideoTime(MGC)"));
        EngineLoop.Run(2f);
        MengGongChang.PlayFullVideoTime();
        Assert.Equal(2, Salon.Count("[CytarenSdk] PlayFullVideoTime(MGC)"));
    }

    [Fact]
    public void CheatAdLookUpFindsTheChannelsEntryAndCachesItsInterval()
    {
        CytarenSdk sdk = Salon.StartSdk(AdSdkType.ERSANSAN, 1);
        // There is no ERSANSAN entry yet, so the answer is None. Afterwards the MGC entry is
        // passed over for the channel's own entry.
        Assert.Equal(AdType.None, CommonCheatAd.GetAdTypeBySdkType());
        sdk.commonCheatAds.Add(new CommonCheatAd(AdSdkType.MGC, AdType.Interstitial, 10f));
        sdk.commonCheatAds.Add(new CommonCheatAd(AdSdkType.ERSANSAN, AdType.FullVideo, 45f));
        Assert.Equal(AdType.FullVideo, CommonCheatAd.GetAdTypeBySdkType());
        Assert.Equal(45f, CommonCheatAd.GetTimeIntervalBySdkType());
        sdk.commonCheatAds.Clear();
        // The interval is cached, so clearing the list still leaves 45.
        Assert.Equal(45f, CommonCheatAd.GetTimeIntervalBySdkType());
    }
}
