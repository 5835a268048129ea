using System;
using System.Collections;
using UnityEngine;

public static class Tweener
{
	public enum EaseType
	{
		Linear,
		InOutQuad,
	}

	// A Unity coroutine: setter gets the eased value from 'from' to 'to' each frame for duration seconds.
	public static IEnumerator MoveValue(float from, float to, float duration, Action<float> setter, EaseType ease)
	{
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			float k = t / duration;
			if (ease == EaseType.InOutQuad)
			{
				k = k < 0.5f ? 2f * k * k : 1f - (-2f * k + 2f) * (-2f * k + 2f) / 2f;
			}
			setter(Mathf.LerpUnclamped(from, to, k));
			yield return null;
		}
		setter(to);
	}
}
