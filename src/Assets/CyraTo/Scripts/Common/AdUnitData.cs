/*
 * Abstract Unity component that keeps ad-network unit IDs, app credentials and a store identifier
 * as Inspector-serialized strings and hands them out through getters. Banner and interstitial IDs
 * come in low, medium and high tiers and are returned together as arrays in that order; the other
 * values come back singly. Subclasses must supply the three URL strings. They may also replace the
 * store identifier at runtime through the protected setter, and the virtual getter then returns
 * the new value.
 */
using UnityEngine;

namespace CyraTo.Common
{
    public abstract class AdUnitData : MonoBehaviour, IAdUnitData
    {
        #region VARIABLES_PRIVATE
        [Header("---------------------AdUnitPrice")]
        [SerializeField]
        private string m_admobBannerLow;
        [SerializeField]
        private string m_admobBannerMedium;
        [SerializeField]
        private string m_admobBannerHigh;

        [Header("---------------------")]
        [SerializeField]
        private string m_admobInterstitialLow;
        [SerializeField]
        private string m_admobInterstitialMedium;
        [SerializeField]
        private string m_admobInterstitialHigh;

        [Header("---------------------")]
        [SerializeField]
        private string m_admobReward;

        [Header("---------------------")]
        [SerializeField]
        private string m_facebookBannerLow;
        [SerializeField]
        private string m_facebookBannerMedium;
        [SerializeField]
        private string m_facebookBannerHigh;

        [Header("---------------------")]
        [SerializeField]
        private string m_facebookInterstitialLow;
        [SerializeField]
        private string m_facebookInterstitialMedium;
        [SerializeField]
        private string m_facebookInterstitialHigh;

        [Header("---------------------")]
        [SerializeField]
        private string m_unityIdAdsStore;

        [Header("---------------------")]
        [SerializeField]
        private string m_chartboostIdApp;
        [SerializeField]
        private string m_chartboostSignature;

        [Header("---------------------")]
        [SerializeField]
        private string m_storeIdentifier;
        #endregion //VARIABLES_PRIVATE

        #region MONO_BEHAVIOUR
        protected AdUnitData()
        {
        }
        #endregion//MONO_BEHAVIOUR

        #region PUBLIC_METHODS
        /// <summary>
        /// Builds a fresh three-element array on each call, with index 0 low, 1 medium and 2 high,
        /// so writing into the result never changes the serialized fields.
        /// </summary>
        public string[] GetAdmobBanner()
        {
            return new string[] {m_admobBannerLow, m_admobBannerMedium, m_admobBannerHigh};
        }

        public string[] GetAdmobInterstitial()
        {
            return new string[] {m_admobInterstitialLow, m_admobInterstitialMedium, m_admobInterstitialHigh};
        }

        /// <summary>
        /// Wrapped in a one-element array so the rewarded ID has the same string[] shape as the
        /// tiered getters.
        /// </summary>
        public string[] GetAdmobReward()
        {
            return new string[] {m_admobReward};
        }

        /// <summary>
        /// No serialized field backs this; it always returns a one-element array whose single entry
        /// is string.Empty.
        /// </summary>
        public string[] GetAdmobNative()
        {
            return new string[] {string.Empty};
        }

        public string[] GetFacebookBanner()
        {
            return new string[] { m_facebookBannerLow, m_facebookBannerMedium, m_facebookBannerHigh };
        }

        public string[] GetFacebookInterstitial()
        {
            return new string[] { m_facebookInterstitialLow, m_facebookInterstitialMedium, m_facebookInterstitialHigh };
        }

        public string GetUnityAdsStore()
        {
            return m_unityIdAdsStore;
        }

        public string GetChartboostIdApp()
        {
            return m_chartboostIdApp;
        }

        public string GetChartboostSignature()
        {
            return m_chartboostSignature;
        }

        /// <summary>
        /// Returns the Inspector value unless SetStoreIdentifier has overwritten it; overrides can
        /// change the result without touching the field.
        /// </summary>
        public virtual string GetStoreIdentifier()
        {
            return m_storeIdentifier;
        }
        #endregion //PUBLIC_METHODS

        #region PROTECTED_METHODS
        /// <summary>
        /// Replaces the Inspector value for this instance at runtime, so later GetStoreIdentifier
        /// calls return the new string.
        /// </summary>
        protected void SetStoreIdentifier(string _storeIdentifier)
        {
            m_storeIdentifier = _storeIdentifier;
        }
        #endregion //PROTECTED_METHODS

        #region ABSTRACT_METHODS
        /// <summary>
        /// Each concrete subclass decides these three URLs, and nothing in this class stores them.
        /// </summary>
        public abstract string GetUrlSite();
        public abstract string GetUrlRate();
        public abstract string GetUrlMoreGames();
        #endregion//ABSTRACT_METHODS
    }
}
