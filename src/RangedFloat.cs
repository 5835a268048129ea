/*
 * A serializable min/max float pair; the constructor does not check the order.
 */
using System;

[Serializable]
public struct RangedFloat
{
	public float Min;
	public float Max;

	public RangedFloat(float min, float max)
	{
		Min = min;
		Max = max;
	}
}
