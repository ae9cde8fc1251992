/*
 * Exposes an ads, toast and popup API whose methods make no native calls. Each one writes its own
 * name to the Unity log through Log, and most also write their arguments. Nothing is stored, so
 * SetNotifiers has no effect on GetNotifiers, which returns null. A call to ShowToast(3, "Hi")
 * logs "IosBridgeTemp <> ShowToast  -> 3 | Hi".
 */
using System.Reflection;
using UnityEngine;

using CyraTo.Common;

public class IosBridgeTemp
{
    /// <summary>
    /// GetType() yields the runtime type, so a subclass's name would appear as the prefix.
    /// </summary>
    private void Log (string _logText) { Debug.Log (this.GetType () + " <> " + _logText); }

    public IosBridgeTemp ()
    { }

    /// <summary>
    /// Neither the account id nor the test flag appears in the log.
    /// </summary>
    public void Init (string _dradetecAdsAccountId, bool _isTest)
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void Start ()
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void Stop ()
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void OnApplicationPause (bool _isPause)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _isPause); }

    /// <summary>
    /// Only the network value is logged; the app id and the ad unit arrays are ignored.
    /// </summary>
    public void AddNetwork (AdUnitNetwork _adNetwork, string _appId,
                            string [] _bannerAdUnit, string [] _interstitialAdUnit,
                            string [] _rewardedAdUnit, string [] _nativeAdUnit)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _adNetwork.ToString ()); }

    public void SetNotifiers (
        IAdUnitNotifier _notifierBanner,
        IAdUnitNotifier _notifierInterstitial,
        IAdUnitNotifier _notifierReward,
        IAdUnitNotifier _notifierNative)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> "); }

    /// <summary>
    /// Callers get null even after SetNotifiers, so they must check before use.
    /// </summary>
    public IAdUnitNotifier GetNotifiers ()
    { return null; }

    public void ShowToast (int _showTime, string _message)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _showTime + " | " + _message); }

    /// <summary>
    /// All three overloads log under the same name "ShowPopups" and are told apart only by how many
    /// pipe-separated values follow.
    /// </summary>
    public void ShowPopups (string _callBackParams, string _title, string _mess, string _butYes)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _callBackParams + " | " + _title + " | " + _mess + " | " + _butYes); }

    public void ShowPopups (string _callBackParams, string _title, string _mess, string _butYes, string _butNo)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _callBackParams + " | " + _title + " | " + _mess + " | " + _butYes + " | " + _butNo); }

    public void ShowPopups (string _callBackParams, string _title, string _mess, string _butYes, string _butNo, string _butLaiter)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _callBackParams + " | " + _title + " | " + _mess + " | " + _butYes + " | " + _butNo + " | " + _butLaiter); }

    public void ShowAppTryExit (int _language)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _language); }

    public void SetGravity (int _gravity)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _gravity); }

    public void SetBackground (bool _isBackgraundShow)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _isBackgraundShow); }

    public void SetBackgroundColor (string _color)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _color); }

    public void ShowBanner ()
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void HideBanner ()
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void ShowInterstitial ()
    { Log (MethodBase.GetCurrentMethod ().Name); }

    public void SetInterstitialPeriod (int _interstitialPeriodShow)
    { Log (MethodBase.GetCurrentMethod ().Name + "  -> " + _interstitialPeriodShow); }

    public void ShowRewarded ()
    { Log (MethodBase.GetCurrentMethod ().Name); }
}
