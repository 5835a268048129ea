using System.Collections.Generic;
using MEC;
using UnityEngine;

public static class UiCanvasFade
{
	public const float FadeDuration = 0.25f;

	// After delay seconds the group fades in (alpha 0 -> 1) or out (1 -> 0) over FadeDuration.
	public static IEnumerator<float> Fade(CanvasGroup group, bool fadeIn, float delay)
	{
		group.alpha = fadeIn ? 0f : 1f;
		if (delay > 0f)
		{
			yield return Timing.WaitForSeconds(delay);
		}
		for (float t = 0f; t < FadeDuration; t += Timing.DeltaTime)
		{
			group.alpha = fadeIn ? t / FadeDuration : 1f - t / FadeDuration;
			yield return Timing.WaitForOneFrame;
		}
		group.alpha = fadeIn ? 1f : 0f;
	}
}
