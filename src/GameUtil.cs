/*
 * Static helper methods for colliders, transforms, sprites, time and MEC coroutines, plus a static
 * SlowMotionHandle shared by all callers. Every method body either returns its return type's
 * default (false, 0, null or a zero struct) or returns without doing anything. None of them reads
 * or writes SlowMotionHandle. The private IEnumerator<float> methods have the shape MEC's Timing
 * runs as coroutines, but nothing in this class starts them.
 */
using System;
using MEC;
using UnityEngine;
using Random=UnityEngine.Random;

public static class GameUtil
{
	public static CoroutineHandle SlowMotionHandle;

	/// <summary>
	/// Returns false for any inputs, so a caller cannot use it to tell values within range from
	/// values outside it.
	/// </summary>
	public static bool ValuesInRangeOf(float val1, float val2, float range)
	{
		return default(bool);
	}

	/// <summary>
	/// Each of these three collider measurements returns 0 for any collider, including null.
	/// </summary>
	public static float GetBoxColliderHeight(Collider collider)
	{
		return default(float);
	}

	public static float GetBoxColliderLength(Collider collider)
	{
		return default(float);
	}

	public static float GetBoxColliderWidth(Collider collider)
	{
		return default(float);
	}

	public static void TransitionToPosition(Transform transform, Vector3 targetPos, float duration, bool useUnscaledDeltaTime = false)
	{
	}

	public static Vector3 ResizeSpriteToCameraView(SpriteRenderer sr, bool keepAspectRatio)
	{
		return default(Vector3);
	}

	public static TimeSpan GetCurrentTimeSpan()
	{
		return default(TimeSpan);
	}

	/// <summary>
	/// Returns null for any collider, so callers must handle a null LaneObject.
	/// </summary>
	public static LaneObject GetLaneObjectFromCollider(Collider collider)
	{
		return null;
	}

	public static void DisableObjectAfterDuration(GameObject gameObject, float duration)
	{
	}

	private static System.Collections.Generic.IEnumerator<float> DisableObj(GameObject gameObject, float duration)
	{
		return null;
	}

	public static void DestroyObjUnscaledTime(GameObject gameObject, float duration)
	{
	}

	private static System.Collections.Generic.IEnumerator<float> DestroyObjUnscaled(GameObject gameObject, float duration)
	{
		return null;
	}

	public static void SwapChildren(Transform transform1, Transform transform2, bool worldPositionStays)
	{
	}

	public static void PlaySlowMotion(float duration, float startingTimeScale, float finalTimeScale)
	{
	}

	private static System.Collections.Generic.IEnumerator<float> SlowMotion(float duration, float startingTimeScale, float finalTimeScale)
	{
		return null;
	}

	public static Vector3 Parabola(Vector3 start, Vector3 end, float height, float time)
	{
		return default(Vector3);
	}

	/// <summary>
	/// Returns default(CoroutineHandle) for any arguments and starts no coroutine, so the handle
	/// refers to nothing running.
	/// </summary>
	public static CoroutineHandle FlyToPositionInParabola(Transform transform, Vector3 targetPos, float duration, float arcHeight, float bounceReduction, int maxBounces, bool checkLandingPos, bool unscaledDeltaTime)
	{
		return default(CoroutineHandle);
	}

	private static System.Collections.Generic.IEnumerator<float> FlyToPosInParabolaHandler(Transform transform, Vector3 targetPos, float duration, float arcHeight, float bounceReduction, int maxBounces, bool checkLandingPos, bool unscaledDeltaTime)
	{
		return null;
	}

	public static void FlyToPositionInCurve(Transform transform, Vector3 targetPos, float duration, float height, AnimationCurve curve)
	{
	}

	private static System.Collections.Generic.IEnumerator<float> FlyToPosInCurveHandler(Transform transform, Vector3 targetPos, float duration, float height, AnimationCurve curve)
	{
		return null;
	}

	/// <summary>
	/// Returns null even when objects is non-empty, so callers get no closest object and must check
	/// for null.
	/// </summary>
	public static GameObject GetClosestObject(System.Collections.Generic.List<GameObject> objects, GameObject target, System.Collections.Generic.List<GameObject> disallowed)
	{
		return null;
	}

	/// <summary>
	/// Returns null for any position and distance.
	/// </summary>
	public static LaneObject GetLaneObjectAtPosition(Vector3 targetPos, float checkDistance)
	{
		return null;
	}
}
