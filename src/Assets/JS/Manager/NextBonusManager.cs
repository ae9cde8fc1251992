/*
 * Runs a next-day reward: the first launch stores today's date, and a later tap on the reward
 * button compares the current date with that stored one. A different date offers a video whose
 * callback grants the gift, while the same date opens a come-back-later panel. Granting sets a
 * PlayerPrefs flag that Update watches to hide the reward button. Every panel opened here also
 * shows the mask, and the two close buttons hide the mask again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 次日奖励
/// </summary>
public class NextBonusManager : MonoBehaviour
{
    [Header("提示下次登录才能领取的界面")]
    public RectTransform NextBonusPanel;
    [Header("获取次日奖励已经领取的界面")]
    public RectTransform GetGiftPanel;
    /// <summary>
    /// Set in Awake, so other scripts can reach this manager through it only after this object has
    /// awoken.
    /// </summary>
    public static NextBonusManager Instance;
    /// <summary>
    /// PlayerPrefs key whose value 1 means the gift was granted; a missing key reads as 0.
    /// </summary>
    public const string playprefs_nextBouns = "isNextBonusGet";
    public GameObject ButtonGetNextGift;
    public GameObject MaskAllButtonPanel;
    public GameObject LockNextBounsButton;
    public GameObject UnLockNextBounsButton;
    [HideInInspector]
    public bool isNextDay;
    string trueTime;
    bool isGetBonus;
    int lastClameCount;
    [HideInInspector]
    public int changeSceneADIndex;
    private void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        ButtonInit();
        NextBonusGiftInit();
    }
    /// <summary>
    /// 初始化三个按钮的点击时间
    /// </summary>
    void ButtonInit()
    {
        MaskAllButtonPanel.SetActive(false);
        ButtonGetNextGift.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(clameReward);
        LockNextBounsButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(CloseBonusPanel);
        UnLockNextBounsButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(CloseGetGiftPanel);
    }
    void NextBonusGiftInit()
    {
        //首页第一次访问的时候给个默认的日期，下次免得报空
        int isRecord = PlayerPrefs.GetInt("isRecordFristDay", 0);
        // Dates are built as year-MM-dd, so month 3 day 7 ends in "-03-07". The string must match
        // the one built in clameReward, or the same-day comparison fails.
        string Today = DateTime.Now.Year + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') ;
        // Runs only on the first launch, so the stored date is not overwritten on later starts.
        if (isRecord == 0)
        {
            PlayerPrefs.SetString("lastClameDate",Today );
            PlayerPrefs.SetInt("isRecordFristDay", 1);
        }            
    }
    /// <summary>
    /// 点击次日奖励或者获取今日最大奖励
    /// </summary>
    public void clameReward()
    {
        Assetszzl.isPlayPage = true;
        trueTime = DateTime.Now.Year + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "-" + DateTime.Now.Day.ToString().PadLeft(2, '0');
        
        string lastClameDate = PlayerPrefs.GetString("lastClameDate", string.Empty);//最后一次领取的日期
        if (trueTime != lastClameDate)//当前时间和我保存的时间不相同
        {
            isNextDay = true;
            // The gift is granted through the video callback GetGift rather than directly here.
            ADS_Center.Instance.ADD_TipPanl("确定观看视频解锁全部？", true, () => { CytarenSdk.PlayVideo(GetGift); });
        }
        else
        {
            isNextDay = false;
            NextBonusSetActive();
        }
    }
    void Update()
    {
        if (ButtonGetNextGift != null)
        {
            if (ButtonGetNextGift.activeSelf)
            {
                // Checked every frame while the button is visible, so the button also hides when
                // the flag is set elsewhere.
                if (PlayerPrefs.GetInt(playprefs_nextBouns, 0) == 1)//已经领取
                {
                    ButtonGetNextGift.SetActive(false);
                }
            }
        }
    }
    public void NextBonusSetActive()
    {
        NextBonusPanel.gameObject.SetActive(true);
        MaskAllButtonPanel.SetActive(true);
    }
    public void ShowNextDayBonousButton()
    {
        ButtonGetNextGift.SetActive(true);
    }
    public void HideNextBounsButton()
    {
        ButtonGetNextGift.SetActive(false);
    }
    public void GetGift()
    {
        PlayerPrefs.SetInt(playprefs_nextBouns, 1);
        GetGiftPanel.gameObject.SetActive(true);
        MaskAllButtonPanel.SetActive(true);
        ADSManager.Instance.GetNextBonous();
    }
    public void CloseBonusPanel()
    {
        NextBonusPanel.gameObject.SetActive(false);
        MaskAllButtonPanel.SetActive(false);
    }
    public void CloseGetGiftPanel()
    {
        GetGiftPanel.gameObject.SetActive(false);
        MaskAllButtonPanel.SetActive(false);
    }
}
