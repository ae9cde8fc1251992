/*
 * Holds a static flag for whether ads are allowed. AdsHide(true) turns it off for good, and
 * AdsHide(false) leaves it unchanged.
 */
using UnityEngine;

/// <summary>
/// 中台
/// 专门负责广告展示
/// </summary>
public class YSupport : MonoBehaviour
{
    public static bool m_isAds = true;

    public static void InterstitialShow()
    {
        if (m_isAds)
        {
        }
    }
    public static void AdsHide(bool _isOpen)
    {
        if (_isOpen)
        {
            m_isAds = false;
        }
    }
}
