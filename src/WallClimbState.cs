/*
 * Declares the wall-climb movement state as a BasicRunnerState subclass. Its constructor hands the
 * state id, the runner controller and a MonoBehaviour to the base class. As written, its enter,
 * tick, exit, input-request and playback overrides return without acting. Its linecast checks and
 * its flag query each return false. It holds public static int ids alongside per-instance fields
 * for climb, lane-change and side-collision progress.
 */
using System;
using UnityEngine;

public class WallClimbState : BasicRunnerState
{
    public WallClimbState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

	public static readonly int ClimbCollideId;

	public static readonly int ClimbingId;

	public static readonly int ClimbTriggerId;

	public static readonly int OnGroundId;

	public static readonly int ClimbStoppedID;

	public static readonly int EnterId;

	public static readonly int WallClimbChangeLaneId;

	public static readonly int WallClimbLaneChangeDirection;

	public static readonly int sideCollision;

	private Animator animator;

	private Transform transform;

	/// <summary>
	/// Starts at Vector3.zero for each new instance, because field initializers run before the
	/// constructor body.
	/// </summary>
	private Vector3 Movement = Vector3.zero;

	private bool wallHitInProgress;

	private float wallHitProgress;

	private float wallHitAnimLength;

	private bool wallClimbInProgress;

	private bool climbEndInProgress;

	private float climbEndPhaseProgress;

	private float climbEndAnimLength;

	private float sideCollisionDuration;

	private float sideCollisionProgress;

	private float climbingSpeed;

	private float endJumpHeight;

	private float jumpCurrentY;

	private Vector3 myPos;

	private bool skipCollision;

	private bool LaneChangeRequestPending;

	private bool LaneChangeRequestPendingOnExit;

	private bool LaneChangeInProgress;

	private float inputEnabledTreshold;

	private bool jumpRequested;

	private float laneChangeRawProgress;

	private float laneChangeStartX;

	private float laneChangeEndX;

	private float laneChangeDuration;

	private float laneChangeDirection;

	private bool exitSidewaysStarted;

	private bool SideCollisionInProgress;

	private float zPos;

	private bool useJumpOnWindowEnter;

	private bool laneChangeInterrupted;

	private Vector2 leftBlockedPos;

	private Vector2 rightBlockedPos;

	private int leftLaneBlocked;

	private int rightLaneBlocked;

	private InternalStatePhase lastRecordedEvent;

	private BasicRunnerController.BasicRunnerSettings Settings;

	private InternalStatePhase currentPhaseFlags;

	private bool yMoveBlocked;

	private void ActivateClimbingMovement()
	{
	}

	public override void OnStateEnter()
	{
	}

	private void InitValues()
	{
	}

	private void CheckLanePosition()
	{
	}

	public override void Tick()
	{
	}

	public override void OnStateExit()
	{
	}

	public override void RequestLaneChange()
	{
	}

	public override void RequestJump()
	{
	}

	public override void RequestSlide()
	{
	}

	public override void CheckHit(RaycastHit hit)
	{
	}

	private void StartEndingPhase()
	{
	}

	private void FinishClimb()
	{
	}

	private void FinishClimbSideways()
	{
	}

	private void RoofHitOccured()
	{
	}

	/// <summary>
	/// sideCollisionOccured defaults to false, so a call with no argument takes the plain case.
	/// </summary>
	private void SnapZPositionOnTheObstacle(bool sideCollisionOccured = false)
	{
	}

	/// <summary>
	/// Returns false whatever the scene holds, so a caller branching on it always takes the no-hit
	/// path.
	/// </summary>
	private bool LinecastUp()
	{
		return false;
	}

	private bool LinecastUpDuringJump()
	{
		return false;
	}

	private bool LinecastSidewayExit()
	{
		return false;
	}

	/// <summary>
	/// Like the other linecasts here, reports no wall for every call.
	/// </summary>
	private bool LinecastSidewayWallCheck()
	{
		return false;
	}

	private void LinecastGroundOnJumpExit()
	{
	}

	private void LaneChangeObstacleCollision()
	{
	}

	private void PerformLaneChange()
	{
	}

	private void LaneChangeProgressCheck()
	{
	}

	private void LaneChangeFinished()
	{
	}

	public override void PlaybackOnStateEnter()
	{
	}

	public override void PlaybackOnStateExit()
	{
	}

	public override void RecordEvent(sbyte eventIndex)
	{
	}

	public override void SimulatePlayback(float deltatime)
	{
	}

	/// <summary>
	/// Takes a raw sbyte, so callers holding an InternalStatePhase must cast it, whereas
	/// ClearStatePhaseFlag accepts the enum directly.
	/// </summary>
	public override void EnableStatePhaseFlag(sbyte flag)
	{
	}

	public void ClearStatePhaseFlag(InternalStatePhase flag)
	{
	}

	private void ClearAllFlags()
	{
	}

	/// <summary>
	/// Returns false for every flag passed, including Default.
	/// </summary>
	public bool CheckMovementStateFlag(InternalStatePhase flag)
	{
		return false;
	}

	/// <summary>
	/// Backed by sbyte so each phase fits the sbyte passed to RecordEvent and EnableStatePhaseFlag.
	/// MAX = 10 sits one past the last phase, SetZ through ReturnToCurrentLane.
	/// </summary>
	[System.FlagsAttribute]
	public enum InternalStatePhase : sbyte
	{
		Default = 0,
		ClimbObstacleHit = 1,
		ClimbUp = 2,
		JumpOver = 3,
		ExitSideways = 4,
		Blocked = 5,
		SideCollision = 6,
		SetZ = 7,
		Set_X_Z = 8,
		ReturnToCurrentLane = 9,
		MAX = 10
	}
}
