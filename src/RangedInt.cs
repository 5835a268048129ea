/*
 * A serializable min/max int pair; the constructor does not check the order.
 */
using System;

[Serializable]
public struct RangedInt
{
	public int Min;
	public int Max;

	public RangedInt(int min, int max)
	{
		Min = min;
		Max = max;
	}
}
