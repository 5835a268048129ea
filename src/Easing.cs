using System;

// Easing curves over 0..1.
public static class Easing
{
	public static readonly Func<float, float> QuadraticIn = t => t * t;

	// Bounces against the end: 0 -> 1 with three shrinking rebounds.
	public static readonly Func<float, float> Bounce = t =>
	{
		if (t < 1f / 2.75f)
		{
			return 7.5625f * t * t;
		}
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	};
}
