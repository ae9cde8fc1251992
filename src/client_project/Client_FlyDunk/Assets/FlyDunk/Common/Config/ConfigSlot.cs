using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Members have no explicit values, so each takes its position in the list; inserting or reordering
/// shifts every later slot's number.
/// </summary>
public enum ConfigSlot
{
    // AppID
    APP_ID,
    MGC_APPID,
    MOMOYU_APP_ID,

    APP_KEY,
    /// <summary>
    /// Names are case-sensitive, so this is a separate slot from APP_KEY.
    /// </summary>
    app_key,
    APP_SECRET,
    APP_MEDIA,
    PUBLIC_KEY,

    SPLASH_ID,
    INTERSTITIAL_ID,
    NEW_INTERSTITIAL_ID,
    FULL_SCREEN_ID,
    REWARD_VIDEO_ID,
    BANNER_ID,
    NATIVE_ID,
    NATIVE_ICON_ID,
    ANALYSIS,

    // BLUE PR
    BLUEPR,
    // 客服ID
    SERVICE_ID,

    // software copyright
    RUAN_ZHU_NO,
    // 公司名称
    COMPANY_NAME,
    // 客户端包名
    PACKAGE_NAME,
    // 开屏标语。
    SPLASH_TITLE,
    // 开屏方向
    SPLASH_ORIENTATION,
    // 游戏方向
    GAME_ORIENTATION,
    // is app
    IS_APP,
    // is CN
    IS_CN,
    // is need 3 minutes
    REQUIRE_THREE_MINUTES,
    // right age
    RIGHT_AGE,
    // only use huawei
    HUAWEI_ONLY,
    // only use pangolin
    ONLY_PANGOLIN,
}
