/*
 * Describes a follower signal: its type, a Cinemachine flag and signal source asset, timed curve
 * data, points and a transform.
 */
using Cinemachine;
using System;
using UnityEngine;

[Serializable]
public class FollowerSignal
{
	public enum SignalType
	{
		None,
		Shake,
		Boost,
		ShakeMinor,
		TestWithK,
		ShakeStrong,
		/// <summary>
		/// Sentinel; its value equals the number of signal types before it.
		/// </summary>
		COUNT
	}

	public SignalType type;
	public bool useCinemachine;
	public SignalSourceAsset signalAsset;
	public FollowerSignalData signalData;
	public Vector3[] points;
	public Transform transform;
}

[Serializable]
public struct FollowerSignalData
{
	public float time;
	public bool persist;

	public AnimationCurve positionCurve;
	public AnimationCurve rotationCurve;
	public AnimationCurve fovCurve;
}
