using UnityEngine;

public static partial class Config
{
	public static class AnimationText
	{
		// A count from one value to another takes 0.05 s per unit, from 0.5 s up to 2 s; counting stops at that time.
		public static float LinearTiming(int from, int to, ref float totalDuration)
		{
			totalDuration = Mathf.Clamp(Mathf.Abs(to - from) * 0.05f, 0.5f, 2f);
			return totalDuration;
		}
	}
}
