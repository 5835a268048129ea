/*
 * Serializable bag of config integers indexed by IntValues; one slot, BitValues1, packs on/off
 * flags as bits. Reads go through getInt, which tolerates a missing or short array, and writes go
 * through setInt, which grows the array first.
 */
using System;
using UnityEngine;

[Serializable]
public class ClientConfigIntValues
{
    /// <summary>
    /// Indexed by the IntValues numbers; it may be null or shorter than MAX until reset or setInt
    /// runs.
    /// </summary>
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
    /// Bit masks tested against the int stored at IntValues.BitValues1; bit 0 has no flag, since
    /// the first one is 1 &lt;&lt; 1.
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
        // Every slot starts at 0, so every flag reads as off.
        values = new int[(int)IntValues.MAX];
    }

    /// <summary>
    /// A value never set reads 0.
    /// </summary>
    public int getInt(IntValues iv)
    {
        // With values of length 3, GraphicsLevel (index 4) reads 0 instead of throwing.
        return values != null && (int)iv < values.Length ? values[(int)iv] : 0;
    }

    public bool getIntFlag(BitValues1 flag)
    {
        // Example: a stored 36 (32 + 4) makes adsDisabled and promoCodesDisabled true and every
        // other flag false.
        return (getInt(IntValues.BitValues1) & (int)flag) != 0;
    }

    public void ensureCapacity(int max)
    {
        // Only grows: Array.Resize keeps existing entries and zero-fills new ones, and a larger
        // array is never shrunk.
        if (values == null || values.Length < max)
            Array.Resize(ref values, max);
    }

    public void setInt(int index, int value)
    {
        // Takes a raw index, so it can extend the array past MAX; a negative index throws.
        ensureCapacity(index + 1);
        values[index] = value;
    }
}
