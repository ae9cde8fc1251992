/*
 * Event payload naming the ad network, ad type and unit index that an ad event concerns, fixed at
 * construction and exposed read-only.
 */
using System;

namespace CyraTo.Common
{
    public class EventParamsAd : EventArgs
    {
        private AdUnitNetwork m_adUnitNetwork;
        private AdUnitType m_adUnitType;
        private int m_adUnitIndex;

        public EventParamsAd(int network, AdUnitType adUnitType, int index)
        {
            // An int with no matching AdUnitNetwork member is still stored, because C# enum casts
            // do not check the range.
            m_adUnitNetwork = (AdUnitNetwork)network;
            m_adUnitType = adUnitType;
            m_adUnitIndex = index;
        }

        public AdUnitNetwork s_adUnitNetwork { get { return m_adUnitNetwork; } private set { m_adUnitNetwork = value; } }
        public AdUnitType s_adUnitType { get { return m_adUnitType; } private set { m_adUnitType = value; } }
        public int s_adUnitIndex { get { return m_adUnitIndex; } private set { m_adUnitIndex = value; } }
    }
}
