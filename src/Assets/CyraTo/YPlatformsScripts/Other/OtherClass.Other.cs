/*
 * Supplies fixed store, link and ad-unit values for one platform through OtherExtra, and passes ad
 * callbacks on as C# events through OtherNotifier. On Android, OtherExtra's Start replaces the
 * stored store identifier with a fixed one whenever the stored value is empty or differs from the
 * app's own identifier. Every URL getter in OtherExtra logs a message and returns an empty string,
 * and every network ID getter returns empty strings. OtherNotifier keeps the last reported banner
 * height and turns each On... callback into its matching event.
 */
using CyraTo.Common;
using UnityEngine;
using System;

namespace CyraTo.Platforms.Other{

    public class OtherExtra : AdUnitData{

        public static bool m_isAdmobBanner;
        public static bool m_isAdmobInterstitial;
        public static bool m_isfacebookBanner;
        public static bool m_isfacebookInterstitial;

        /// <summary>
        /// The return value is discarded; the call is made only so GetStoreIdentifier can overwrite
        /// the stored identifier.
        /// </summary>
        void Start(){
            if (Application.platform == RuntimePlatform.Android){
                this.GetStoreIdentifier();
            }
        }
        
        public override string GetStoreIdentifier() {
            // Reads the base value twice. If it is empty, or it is any string other than
            // Application.identifier, the fixed identifier is stored. Once stored, a later call
            // that differs from Application.identifier takes this branch again.
            if(base.GetStoreIdentifier() == string.Empty || base.GetStoreIdentifier() != Application.identifier) {
                this.SetStoreIdentifier("com.dummy.test");
            }
            // Returns the stored value after any overwrite, so the caller sees the fixed
            // identifier unless the stored one already equalled Application.identifier.
            return base.GetStoreIdentifier();
        }

        public override string GetUrlSite() {
            Debug.Log("Go to your site");
            return string.Empty;
        }

        public override string GetUrlRate() {
            Debug.Log("Go to your rate");
            return string.Empty;
        }

        public override string GetUrlMoreGames() {
            Debug.Log("Go to more games");
            return string.Empty;
        }

        /// <summary>
        /// Banner and interstitial getters return three entries and the reward and native getters
        /// return one. Every entry is empty.
        /// </summary>
        public string[] GetAdmobBanner(){
            return new string[]{string.Empty, string.Empty, string.Empty};
        }

        public string[] GetAdmobInterstitial(){
            return new string[]{string.Empty, string.Empty, string.Empty};
        }

        public string[] GetAdmobReward(){
            return new string[]{string.Empty};
        }

        public string[] GetAdmobNative(){
            return new string[]{string.Empty};
        }

        public string[] GetFacebookBanner() {
            return new string[] { string.Empty, string.Empty, string.Empty };
        }

        public string[] GetFacebookInterstitial() {
            return new string[] { string.Empty, string.Empty, string.Empty };
        }

        public string[] GetVungleInterstitial() {
            return new string[] { string.Empty, string.Empty, string.Empty };
        }

        public string[] GetVungleReward() {
            return new string[] { string.Empty, string.Empty, string.Empty };
        }
        /// <summary>
        /// These single-value getters also return an empty string.
        /// </summary>
        public string GetUnityAdsStore() {
            return string.Empty;
        }
        public string GetChartboostIdApp() {
            return string.Empty;
        }
        public string GetChartboostSignature() {
            return string.Empty;
        }
    }

    public class OtherNotifier : IAdUnitNotifier {

        /// <summary>
        /// Stays 0 until OnBannerHeight reports a height. GetBannerHeight returns whatever value
        /// was last stored here.
        /// </summary>
        public int height { get; set; }

        public event EventHandler<EventParamsAd> AdLoaded;
        public event EventHandler<EventParamsAd> AdFailedToLoad;
        public event EventHandler<EventParamsAd> AdShowing;
        public event EventHandler<EventParamsAd> AdShowError;
        public event EventHandler<EventParamsAd> AdClosed;
        public event EventHandler<EventParamsAd> AdLeavingApp;
        public event EventHandler<EventParamsAd> AdStarted;
        public event EventHandler<EventParamsAd> AdRewarded;

        public int GetBannerHeight() {
            return height;
        }

        public void OnBannerHeight(int _height) {
            Debug.Log("banner height = " + _height);
            height = _height;
        }

        /// <summary>
        /// The null check stops a NullReferenceException when nothing is subscribed. The network
        /// and index pass through unchanged, and these six callbacks always tag the event as
        /// banner.
        /// </summary>
        public void OnAdLoaded(int _network, int _adUnitIndex) {
            if(AdLoaded != null) {
                AdLoaded(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        public void OnAdFailedToLoad(int _network, int _adUnitIndex) {
            if(AdFailedToLoad != null) {
                AdFailedToLoad(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        public void OnAdShowing(int _network, int _adUnitIndex) {
            if(AdShowing != null) {
                AdShowing(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        public void OnAdShowError(int _network, int _adUnitIndex) {
            if(AdShowError != null) {
                AdShowError(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        public void OnAdClosed(int _network, int _adUnitIndex) {
            if(AdClosed != null) {
                AdClosed(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        public void OnAdLeavingApp(int _network, int _adUnitIndex) {
            if(AdLeavingApp != null) {
                AdLeavingApp(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.banner, index: _adUnitIndex));
            }
        }

        /// <summary>
        /// This callback and OnAdRewarded tag the event as reward instead of banner.
        /// </summary>
        public void OnAdStarted(int _network, int _adUnitIndex) {
            if(AdStarted != null) {
                AdStarted(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.reward, index: _adUnitIndex));
            }
        }

        /// <summary>
        /// The key and value are only logged at error level and are not carried in the event
        /// arguments.
        /// </summary>
        public void OnAdRewarded(int _network, int _adUnitIndex, string _keyAdmob, string _valueAdmob) {
            Debug.LogError("key=" + _keyAdmob + " value=" + _valueAdmob);

            if(AdRewarded != null) {
                AdRewarded(this, new EventParamsAd(network: _network, adUnitType: AdUnitType.reward, index: _adUnitIndex));
            }
        }
    }
}
