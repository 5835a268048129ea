using System;
using UnityEngine;

[Serializable]
public class ClientConfigIntValues
{
    public int[] values;

    /// <summary>
    /// MAX is 5, one past the last real entry.
    /// </summary>
    public enum IntValues
    {
        None,
        BitValues1,
        Unused2,
        BundleAds,
        GraphicsLevel,
        MAX,
    }

    public int BundleAds { get { return getInt(IntValues.BundleAds); } }
    public int GraphicsLevel { get { return getInt(IntValues.GraphicsLevel); } }

    /// <summary>
    /// The first flag is at bit 1 (value 2), so bit 0 is unused. For example, adsDisabled is 1
    /// &lt;&lt; 5 = 32 and isHolidayOnGoing is 1 &lt;&lt; 10 = 1024.
    /// </summary>
    public enum BitValues1 : int
    {
        None = 0,
        isFerdinandLanrovoTicketEnabled = 1 << 1,
        promoCodesDisabled = 1 << 2,
        facebookLoginDisabled = 1 << 3,
        googleLoginDisabled = 1 << 4,
        adsDisabled = 1 << 5,
        iapDisabled = 1 << 6,
        analyticsDisabled = 1 << 7,
        appsflyerDisabled = 1 << 8,
        isMaquinaEnabled = 1 << 9,
        isHolidayOnGoing = 1 << 10,
    }

    public void reset()
    {
    }

    public int getInt(IntValues iv)
    {
        return default;
    }

    public bool getIntFlag(BitValues1 flag)
    {
        return default;
    }

    public void ensureCapacity(int max)
    {
    }

    public void setInt(int index, int value)
    {
    }
}
