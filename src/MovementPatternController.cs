/*
 * A MonoBehaviour that describes how a transform advances along a path and jumps. It holds a
 * movement style, jump and landing timings, a jump curve, and a frame made of forward, right and
 * up vectors. Its position and progress fields keep the start, current, jump and landing states
 * between calls.
 */
using System.Collections;
using UnityEngine;

public class MovementPatternController : MonoBehaviour
{
	// Nested type: MovementStyle
	public enum MovementStyle
	{
		None = 0,
		ConstantSpeed = 1,
		ConstantSpeedJumping = 2,
		FreeJumping = 3
	}

	// Fields
	public Transform JumpObject;
	public MovementSettings settings;
	[SerializeField]
	private float JumpTime;
	[SerializeField]
	private float LandingTime;
	public Vector3 ForwadDirection;
	public Vector3 RightDirection;
	public Vector3 UpDirection;
	private Vector3 StartingWorldPosition;
	private Vector3 CurrentWorldPosition;
	private Vector3 CurrentPathPosition;
	private Vector3 JumpPathPosition;
	private Vector3 LandingPathPosition;
	private float CurrentProgress;
	private float LandingProgress;
	private float Progress;
	public AnimationCurve jumpCurve;
	/// <summary>
	/// The \r\n in the tooltip breaks the inspector hover text into two lines.
	/// </summary>
	[Tooltip("Automatically move towards path\r\nAutomatically jump according to path")]
	public bool automatic;

	private void Start()
	{
	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine that spans several frames.
	/// </summary>
	private IEnumerator AutoMove()
	{
		return default;
	}

	public Vector3 GetNextPosition(float time, float deltaTime)
	{
		return default;
	}

	private bool CanJump(float time)
	{
		return default;
	}

	private bool IsInAir(float time)
	{
		return default;
	}

	private void Jump(float time)
	{
	}

	private Vector3 CalculateJumpPosition(float time, float deltaTime)
	{
		return default;
	}

	public void ReactToCollision()
	{
	}

	public void ChangeDirection()
	{
	}
}
