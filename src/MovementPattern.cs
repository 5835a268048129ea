/*
 * A ScriptableObject asset that describes a movement path. It holds a pattern type with frequency,
 * amplitude, offset, seed, curve and Bezier settings, plus public direction, point and size data.
 * The three eval helpers share one route: each calls GetPointAlongPath with world forward and
 * right, and the offset and step-size helpers each read one component of that point.
 */
using Bezier;
using UnityEngine;

/// <summary>
/// Adds an entry to the Create menu so that patterns can be saved as asset files.
/// </summary>
[CreateAssetMenu(menuName = "MovementPattern")]
public class MovementPattern : ScriptableObject
{
	// Fields
	[SerializeField]
	private PatternType Type;
	[SerializeField]
	private float Frequency;
	[SerializeField]
	private float Amplitude;
	[SerializeField]
	private float Offset;
	[SerializeField]
	private int Seed;
	[SerializeField]
	private AnimationCurve AnimationCurve;
	[SerializeField]
	private float SizeMultiplier;
	[SerializeField]
	private BezierCurveData BezierCurve;
	[SerializeField]
	private BezierCurveData[] BezierCurveArray;

	public Vector3 drivingDirectionStart;
	public Vector3 drivingDirectionEnd;
	public Vector2[] points;
	public Vector2[] sizes;

	// The path in a frame with forward = z and right = x: position, sideways offset and step forward at t.
	public Vector3 evalPositionV(float t)
	{
		return GetPointAlongPath(t, Vector3.forward, Vector3.right);
	}

	public float evalOffsetV(float t)
	{
		return evalPositionV(t).x;
	}

	public float evalStepSizeV(float t)
	{
		return evalPositionV(t).z;
	}

	public Vector3 GetPointAlongPath(float distance, Vector3 forwardDirection, Vector3 rightDirection)
	{
		return default;
	}

	// Nested type: PatternType
	public enum PatternType
	{
		/// <summary>
		/// Unity stores enum fields as their integer values, so renumbering these entries changes
		/// what saved assets load as.
		/// </summary>
		None = 0,
		StraightLine = 1,
		PerlinNoise = 2,
		SineWave = 3,
		AnimationCurve = 4,
		BezierCurve = 5,
		BezierCurveGroup = 6
	}
}
