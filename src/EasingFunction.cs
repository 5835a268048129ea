/// <summary>
/// Evaluates an easing at t. EaseInOutCubic gives 4t³ below 0.5, so 0.25 gives 0.0625; Linear and
/// any other value return t unchanged.
/// </summary>
public static class EasingFunction
{
	public enum Easing
	{
		Linear,
		EaseInOutCubic,
	}

	public static float Evaluate(Easing easing, float t)
	{
		switch (easing)
		{
			case Easing.EaseInOutCubic:
				return t < 0.5f ? 4f * t * t * t : 1f - (-2f * t + 2f) * (-2f * t + 2f) * (-2f * t + 2f) / 2f;
			default:
				return t;
		}
	}
}
