/*
 * Keeps each UnlcokItemType's unlock state in PlayerPrefs under "Unlock_" plus the item's name,
 * where 1 means unlocked, and shows the AD mask button of every item still locked. A rewarded
 * video unlocks one item, GetNextBonous unlocks all, and both then refresh the masks.
 * DisplayBigBanner calls the Android plug-in or, elsewhere or with ads off, simulates a banner
 * that closes at once; either way AfterCloseBigBanner runs on the close.
 */
using System;
using UnityEngine;

/// <summary>
/// 广告管理: the big banner before a client is seated, and what a rewarded video unlocks.
/// </summary>
public class ADSManager : MonoBehaviour
{
    public static ADSManager Instance;
    [HideInInspector]
    public Action AfterCloseBigBanner;
    [Header("AD mask buttons, in UnlcokItemType order")]
    [SerializeField]
    private GameObject[] _adMaskButtons;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        ShowOVButtonInit();
    }

    public void DisplayBigBanner()
    {
        if (Application.platform == RuntimePlatform.Android && !CytarenSdk.IsNoAds)
        {
            CytarenSdk.UnityJo.CallStatic("showBigBanner");
            return;
        }
        CytarenSdk.SimAdsStatus("BigBanner", true);
        OnBigBannerClosed(string.Empty);
    }

    // The plug-in's message when the big banner is closed.
    public void OnBigBannerClosed(string message)
    {
        // The callback is cleared before it runs, so it fires once per banner and may set the next
        // one.
        Action action = AfterCloseBigBanner;
        AfterCloseBigBanner = null;
        if (action != null)
        {
            action();
        }
    }

    private static bool IsUnlocked(UnlcokItemType item)
    {
        return PlayerPrefs.GetInt("Unlock_" + item, 0) == 1;
    }

    public void UnLockObjByWatchVideo(UnlcokItemType item)
    {
        CytarenSdk.PlayVideo(() =>
        {
            PlayerPrefs.SetInt("Unlock_" + item, 1);
            ShowOVButtonInit();
        });
    }

    public void ShowOVButtonInit()
    {
        foreach (UnlcokItemType item in Enum.GetValues(typeof(UnlcokItemType)))
        {
            // Buttons are indexed by (int)item, so the array needs one entry per enum value, in
            // enum order.
            _adMaskButtons[(int)item].SetActive(!IsUnlocked(item));
        }
    }

    public void GetNextBonous()
    {
        foreach (UnlcokItemType item in Enum.GetValues(typeof(UnlcokItemType)))
        {
            PlayerPrefs.SetInt("Unlock_" + item, 1);
        }
        ShowOVButtonInit();
    }
}
