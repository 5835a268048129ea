/*
 * Each Tween call takes a fresh id, starts a coroutine and stores its handle so CancelTween can
 * kill it and drop the entry. The coroutine converts from and to to double, interpolates with the
 * custom curve if one is set or else the easing function, converts back to T, and finishes by
 * setting the exact end value, removing its handle and calling the complete callback. A cancelled
 * tween calls neither its final setter nor its complete callback.
 */
using System;
using System.Collections.Generic;
using MEC;
using UnityEngine;

// Value tweens by id, run as MEC coroutines: a setter gets the eased value each frame from a delay on.
public static class TweenSystem
{
	private static int lastId;
	private static readonly Dictionary<int, CoroutineHandle> running = new Dictionary<int, CoroutineHandle>();

	public class TweenData
	{
		public int ID;
		public Action beginCallback;
		public Action completeCallback;
		public AnimationCurve easingCurve;

		public TweenData SetCustomBeginCallback(Action callback)
		{
			beginCallback = callback;
			return this;
		}

		public TweenData SetOnCompleteCallback(Action callback)
		{
			completeCallback = callback;
			return this;
		}

		public TweenData SetEasingCurve(AnimationCurve curve)
		{
			easingCurve = curve;
			return this;
		}
	}

	public static TweenData Tween<T>(Action<T> setter, T from, T to, float duration, float delay, EasingFunction.Easing easing)
	{
		// Pre-increment makes the first id 1; each call takes the next number.
		TweenData tween = new TweenData { ID = ++lastId };
		running[tween.ID] = Timing.RunCoroutine(Run(tween, setter, from, to, duration, delay, easing));
		return tween;
	}

	public static void CancelTween(int id)
	{
		if (running.TryGetValue(id, out CoroutineHandle handle))
		{
			Timing.KillCoroutines(handle);
			running.Remove(id);
		}
	}

	private static IEnumerator<float> Run<T>(TweenData tween, Action<T> setter, T from, T to, float duration, float delay, EasingFunction.Easing easing)
	{
		if (delay > 0f)
		{
			yield return Timing.WaitForSeconds(delay);
		}
		tween.beginCallback?.Invoke();
		double a = Convert.ToDouble(from);
		double b = Convert.ToDouble(to);
		for (float t = 0f; t < duration; t += Timing.DeltaTime)
		{
			// Example: with from 0, to 10 and k 0.25 the setter gets 2.5, converted back to T, so
			// an int tween would get 2.
			float k = tween.easingCurve != null ? tween.easingCurve.Evaluate(t / duration) : EasingFunction.Evaluate(easing, t / duration);
			setter((T)Convert.ChangeType(a + (b - a) * k, typeof(T)));
			yield return Timing.WaitForOneFrame;
		}
		// The loop stops before t reaches duration, and for a duration of 0 never runs, so this
		// call lands exactly on the end value.
		setter(to);
		running.Remove(tween.ID);
		tween.completeCallback?.Invoke();
	}
}
