/*
 * Declares three enums for ad setup: ad networks, ad unit kinds, and banner placement codes with
 * explicit numbers.
 */
using UnityEngine;
namespace CyraTo.Common
{
    /// <summary>
    /// 广告联盟
    /// </summary>
    public enum AdUnitNetwork
    {
        /// <summary>
        /// The networks after admob take 1 to 6 in order, so inserting a member renumbers every
        /// network after it.
        /// </summary>
        admob = 0,
        yovoads,
        mobvista,
        unity,
        facebook,
        chartboost,
        vungle,
    }

    public enum AdUnitType
    {
        banner, interstitial, reward, native
    }

    public enum AdBannerGravity
    {
        Top = 49, 
        Bottom = 81, 
        TopLeft = 51, 
        TopRight = 53, 
        BottomLeft = 83, 
        BottomRight = 85, 
        ApplyFromSite = 99
    }
}
