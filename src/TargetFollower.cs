/*
 * Defines a component that holds per-axis follow configuration for position in Settings and for
 * rotation in RotationSettings, each bundling one Axis for X, Y and Z. An Axis mixes inspector
 * configuration (style, interval, offset mode, maxValue, progressCurve, Smoothening) with private
 * per-instance values and an optional targetReached callback. CameraSettings2 and AxisSettings
 * mirror that layout as configuration only.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class TargetFollower : MonoBehaviour
{
	[Serializable]
	public struct Axis
	{
		public enum UpdateStyle
		{
			Off,
			Instant,
			Smooth,
			InSeconds
		}

		public enum UpdateInterval
		{
			Automatic,
			Triggered,
			Manual
		}

		public enum OffsetType
		{
			NoOffset,
			Automatic,
			Fixed,
			Centered
		}

		public delegate void TargetReached_delegate();

		public TargetFollower.Axis.UpdateStyle AxisStyle;

		public TargetFollower.Axis.UpdateInterval AxisInterval;

		public TargetFollower.Axis.OffsetType Offset;

		public float maxValue;

		public float CurrentValue;

		public AnimationCurve progressCurve;

		/// <summary>
		/// targetValue, startValue, elapsed, InitOffsetValue and LastUpdateTime are private without
		/// SerializeField, so Unity does not save them and they start at zero when the component
		/// loads.
		/// </summary>
		private float targetValue;

		private float startValue;

		private float elapsed;

		/// <summary>
		/// Unity does not serialize delegate fields, so this callback stays null until code assigns
		/// it.
		/// </summary>
		public TargetFollower.Axis.TargetReached_delegate targetReached;

		public float OffsetValue;

		private float InitOffsetValue;

		public float CenterOffsetValue;

		/// <summary>
		/// Range only limits the inspector slider; values assigned from code are not clamped to
		/// 2–12.
		/// </summary>
		[Range(2f, 12f)]
		public float Smoothening;

		private float LastUpdateTime;

		private float TargetValue
		{
			get
			{
				return 0f;
			}
			set
			{
			}
		}

		public float CenterValue
		{
			get
			{
				return 0f;
			}
		}

		public void Init(float currentValue, float targetValue)
		{
		}

		public void Update(float targetValue)
		{
		}

		public void Trigger(float targetValue, bool immediate = false)
		{
		}

		public void SetTarget(float targetValue)
		{
		}

		private void UpdateValue()
		{
		}

		private float CenterPortion()
		{
			return 0f;
		}
	}

	[Serializable]
	public class CameraSettings
	{
		/// <summary>
		/// Axis is a struct, so Settings.X is changed in place when accessed through this field. If
		/// it is copied into a local variable, changing the copy leaves the stored axis unchanged.
		/// </summary>
		public TargetFollower.Axis X;

		public TargetFollower.Axis Y;

		public TargetFollower.Axis Z;
	}

	[Serializable]
	public class CameraSettings2
	{
		public TargetFollower.AxisSettings X;

		public TargetFollower.AxisSettings Y;

		public TargetFollower.AxisSettings Z;
	}

	[Serializable]
	public struct AxisSettings
	{
		public enum UpdateStyle
		{
			Off,
			Instant,
			Smooth
		}

		public enum UpdateInterval
		{
			Automatic,
			Triggered,
			Manual
		}

		public enum OffsetType
		{
			NoOffset,
			Automatic,
			Fixed,
			Centered
		}

		public TargetFollower.AxisSettings.UpdateStyle AxisStyle;

		public TargetFollower.AxisSettings.UpdateInterval AxisInterval;

		public TargetFollower.AxisSettings.OffsetType Offset;

		public float OffsetValue;

		public float CenterOffsetValue;

		[Range(2f, 12f)]
		public float Smoothening;
	}

	/// <summary>
	/// Excluded from serialization, so it holds no reference after load until code assigns one.
	/// </summary>
	[NonSerialized]
	public Transform MyTransform;

	public bool UpdateRotation;

	private Vector3 targetRotation;

	private Vector3 tempRotation;

	[NonSerialized]
	public static readonly float defaultSmoothening;

	public TargetFollower.CameraSettings Settings;

	private Vector3 temp;

	public TargetFollower.CameraSettings RotationSettings;

	private Vector3 PositionDifference;

	/// <summary>
	/// Only this class can assign Target; other code can only read it.
	/// </summary>
	public Transform Target { get; private set; }

	private void Start()
	{
	}

	/// <summary>
	/// Unity calls LateUpdate after every Update of the frame.
	/// </summary>
	private void LateUpdate()
	{
	}

	public void TriggerAll(bool immediate = false)
	{
	}

	/// <summary>
	/// Because of its name, the Unity editor also calls this when the component is first added or
	/// when Reset is chosen in the inspector.
	/// </summary>
	public void Reset()
	{
	}

	public void TriggerX(float targetValue, bool immediate = false)
	{
	}

	public void TriggerY(float targetValue, bool immediate = false)
	{
	}

	public void TriggerZ(float targetValue, bool immediate = false)
	{
	}

	public void MoveToTargetInstant(Vector3 target)
	{
	}

	public void MoveToTargetInstantX(float targetValue)
	{
	}

	public void MoveToTargetInstantY(float targetValue)
	{
	}

	public void MoveToTargetInstantZ(float targetValue)
	{
	}

	public void RotateToTargetInstantX(float targetValue)
	{
	}

	public void RotateToTargetInstantY(float targetValue)
	{
	}

	public void RotateToTargetInstantZ(float targetValue)
	{
	}

	public void MoveToTargetInSecondsY(float targetValue, float seconds)
	{
	}

	/// <summary>
	/// The callback is marked Optional, so callers may leave it out and pass null.
	/// </summary>
	public void RotateToTargetInSecondsX(float targetValue, float seconds, [Optional] TargetFollower.Axis.TargetReached_delegate targetReached)
	{
	}

	public void TriggerRotationX(float targetValue, bool immediate = false)
	{
	}

	public void TriggerRotationY(float targetValue, bool immediate = false)
	{
	}

	public void TriggerRotationZ(float targetValue, bool immediate = false)
	{
	}

	public void Estimate(Vector3 estimation)
	{
	}

	public void SetTarget(Transform target)
	{
	}

	public void WarpToTarget()
	{
	}

	public void FollowX()
	{
	}

	public void UnfollowX()
	{
	}

	public void FollowY(float offsetY)
	{
	}

	public void UnfollowY()
	{
	}

	/// <summary>
	/// ContextMenu lets this method be run from the component's inspector menu under the label
	/// Setup.
	/// </summary>
	[ContextMenu("Setup")]
	public void SetupStartupSettings()
	{
	}

	public void SetRotationUpdateEnabled(bool enabled)
	{
	}

	public void ClearRotations()
	{
	}

	public void RotationXReached()
	{
	}

	public void RotationYReached()
	{
	}

	public void RotationZReached()
	{
	}

	static TargetFollower()
	{
	}
}
