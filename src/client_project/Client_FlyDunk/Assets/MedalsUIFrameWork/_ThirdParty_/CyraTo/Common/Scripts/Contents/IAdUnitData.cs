/*
 * Contract for supplying ad configuration: the admob and facebook getters return string arrays,
 * while the Unity Ads, Chartboost and store getters return single strings.
 */
using UnityEngine;

namespace CyraTo.Common
{
    public interface IAdUnitData
    {
        string[] GetAdmobBanner();
        string[] GetAdmobInterstitial();
        string[] GetAdmobReward();
        string[] GetAdmobNative();
        string[] GetFacebookBanner();
        string[] GetFacebookInterstitial();
        string GetUnityAdsStore();
        string GetChartboostIdApp();
        string GetChartboostSignature();
        string GetStoreIdentifier();
    }
}
