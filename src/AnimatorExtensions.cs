/*
 * Declares extension methods on Unity's Animator for clip lengths, parameter checks and parameter
 * resets, plus a per-animator parameter record, AnimatorData, that groups int, float and bool
 * parameters with their defaults and a trigger id array. Two static lists hold keys and
 * AnimatorData records.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public static class AnimatorExtensions
{
	/// <summary>
	/// Pairs a parameter id with its default value; the struct constraint lets int, float and bool
	/// share one type.
	/// </summary>
	public struct ParamInfo<T> where T : struct
	{
		public ParamInfo(int id, T defaultValue)
		{
			this.id = id;
			this.defaultValue = defaultValue;
		}

		public int id;

		public T defaultValue;
	}

	public class AnimatorData
	{
		public int TotalParams
		{
			get
			{
				return default;
			}
		}

		public ParamInfo<int>[] intParams;

		public ParamInfo<float>[] floatParams;

		public ParamInfo<bool>[] boolParams;

		public int[] triggers;
	}

	public static float GetCurrentAnimatorStateLength(this Animator animator, int layer = 0)
	{
		return default;
	}

	public static float GetAnimationClipLength(this Animator animator, string clipName)
	{
		return default;
	}

	public static void ClearLists()
	{
	}

	public static AnimatorData GetAnimatorData(Animator animator)
	{
		return null;
	}

	/// <summary>
	/// Conditional means calls, and their argument evaluation, are dropped wherever UNITY_EDITOR is
	/// undefined.
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public static void DebugAnimatorData(Animator animator)
	{
	}

	public static void ResetAllTriggers(this Animator animator)
	{
	}

	public static void ResetAllParameters(this Animator animator)
	{
	}

	public static bool ContainsParameter(this Animator animator, string parameterName)
	{
		return default(bool);
	}

	/// <summary>
	/// Overload that takes an int key rather than a name.
	/// </summary>
	public static bool ContainsParameter(this Animator animator, int key)
	{
		return default(bool);
	}

	public static bool ContainsTrigger(this Animator animator, string triggerName)
	{
		return default(bool);
	}

	/// <summary>
	/// Static, so one list is shared by every caller and animator in the process.
	/// </summary>
	public static List<int> ListAnimatorKeys;

	public static List<AnimatorData> ListAnimatorDatas;
}
