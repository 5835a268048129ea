/*
 * Holds one serializable camera-follow configuration identified by a FollowerSettingType. It
 * stores offset, angle, field of view, blend values and exit-transition data. The read-only
 * properties present these as position, rotation and fov, and transition resolves transitionTo
 * into another configuration through SmartFollower.instance.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowerSetting
{
	public enum FollowerSettingType
	{
		None,
		Default,
		Interior,
		WallClimb,
		Stunt1,
		Slide,
		Stumble,
		WallRunLeft,
		WallRunRight,
		Zipline,
		SwapLane,
		Roto,
		RotoLifted,
		LockToPlayer,
		StartOverView,
		EnvOverView_1,
		EndOverView_2,
		/// <summary>
		/// COUNT has the value 17, one past EndOverView_2.
		/// </summary>
		COUNT
	}

	public FollowerSetting.FollowerSettingType type;

	[Tooltip("Fill with a PROPRELATIVE offset to use world coordinates")]
	public Vector3 offset;

	[Tooltip("Fill with a PROPRELATIVE angle to use world coordinates")]
	public Vector3 angle;

	[Tooltip("If it is overview camera, then this field uses for environments")]
	public float blendValue;

	[Tooltip("Use this to set position blend value on each axis")]
	public Vector3 positionBlend3D;

	[Tooltip("Fill with the desired field of view")]
	public float cameraFOV;

	[Tooltip("Fill true if you want camera to ignore collisions")]
	public bool ignoreCollision;

	[Tooltip("Defines target setting transition time for exit settings")]
	public float exitTime;

	[Tooltip("Defines target rotation blend for exit settings")]
	public Vector3 transitionPositionBlend;

	[Tooltip("Defines target rotation blend for exit settings")]
	public Vector3 transitionRotationBlend;

	[Tooltip("Exit target setting")]
	public FollowerSetting.FollowerSettingType transitionTo;

	public FollowerSignal[] signals;
	public FollowerSetting.FollowerSettingType setter;
	public int priority;
	public Cinemachine.CinemachineImpulseSource impulseSource;
	public float fixedDuration;

	public Vector3 position => offset;
	/// <summary>
	/// Angle is read as Euler degrees, so an angle of (0, 90, 0) gives a quarter turn about the Y
	/// axis.
	/// </summary>
	public Quaternion rotation => Quaternion.Euler(angle);
	public float fov => cameraFOV;
	/// <summary>
	/// None yields null without touching SmartFollower.instance; any other value is looked up on
	/// that instance each time the property is read.
	/// </summary>
	public FollowerSetting transition => transitionTo == FollowerSetting.FollowerSettingType.None ? null : SmartFollower.instance.GetSetting(transitionTo);

	/// <summary>
	/// Lets a setting be tested directly in a condition, giving true for any non-null reference.
	/// </summary>
	public static implicit operator bool(FollowerSetting setting) => setting != null;

	public float distance
	{
		get
		{
			return default(float);
		}
	}
}
