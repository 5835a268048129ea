/*
 * Runs the stumble movement state. On entry it snaps the runner into the requested lane and
 * captures the current speed factor. Each Tick then scales that speed down along a curve. Once the
 * acceleration start time passes, it ramps the speed back toward 1 and asks the controller to
 * finish the state. A jump request switches straight to Jumping. The slowDown and speedUp flags
 * pick which phase Tick advances, with stumbleProgress timing the slowdown and speedRawProgress
 * timing the recovery.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class StumbleState : BasicRunnerState
{
    public StumbleState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

	public override bool InProgress { [CompilerGenerated] get; [CompilerGenerated] protected set; }

	private static readonly int StumbleId;

	private static readonly int OnGroundId;

	private Animator animator;

	private float StumbleAnimLength;

	private float stumbleProgress;

	private BasicRunnerController.BasicRunnerSettings Settings;

	private bool slowDown;

	private bool speedUp;

	private float currentSpeedUpProgress;

	private float speedUpOnStateEnter;

	private float speedRawProgress;

	private InternalStatePhase lastRecordedEvent;

	private InternalStatePhase currentPhaseFlags;

	public override void OnStateEnter()
	{
		InProgress = true;
		stateEnterPos = Body.position;
		Settings = RunnerSettings;
		animator = RunnerAnimator;
		// Clears the request that brought the runner into this state, as part of entering it.
		movementController.StumbleRequestPending = false;
		// Back into the lane asked for, then slowed down before speeding up again.
		movementController.CurrentLane = movementController.RequestedLane;
		Body.position = new Vector3(LaneX(movementController.CurrentLane), Body.position.y, Body.position.z);
		stumbleProgress = 0f;
		slowDown = true;
		speedUp = false;
		// The slowdown curve multiplies this captured value, so a runner entering at 0.8 with a
		// curve value of 0.5 moves at 0.4.
		speedUpOnStateEnter = movementController.speedFactor;
	}

	public override void Tick()
	{
		// Counts seconds from state entry, so StumbleAccelerationStartTime is measured from the
		// start of the stumble.
		stumbleProgress += Time.deltaTime;
		if (slowDown)
			SlowDownMovement();
		else if (speedUp)
			Accelerate();
	}

	public override void OnStateExit()
	{
		InProgress = false;
	}

	public override void RequestJump()
	{
		movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Jumping);
	}

	private void StumbleFinished()
	{
		InProgress = false;
		movementController.RequestStateFinish();
	}

	// The speed falls along StumbleSlowDownCurve over StumbleSlowDownDuration; at StumbleAccelerationStartTime it picks up.
	private void SlowDownMovement()
	{
		// A zero or negative duration jumps the curve to its end value. For example, 0.3 s into a
		// 0.6 s slowdown evaluates the curve at 0.5.
		float progress = Settings.StumbleSlowDownDuration > 0f ? Mathf.Clamp01(stumbleProgress / Settings.StumbleSlowDownDuration) : 1f;
		movementController.speedFactor = speedUpOnStateEnter * Settings.StumbleSlowDownCurve.Evaluate(progress);
		if (stumbleProgress >= Settings.StumbleAccelerationStartTime)
		{
			slowDown = false;
			speedUp = true;
			speedRawProgress = 0f;
			// Uses the slowed speed as the Lerp start, so the recovery continues from where the
			// slowdown left off rather than from speedUpOnStateEnter.
			currentSpeedUpProgress = movementController.speedFactor;
		}
	}

	// Back to full speed along RunAccelerationCurve over RunAccelerationDuration, which ends the stumble.
	private void Accelerate()
	{
		// Accumulates normalized time. With a 0.5 s duration and 0.02 s frames it adds 0.04 per
		// Tick and reaches 1 after 25 frames.
		speedRawProgress = Settings.RunAccelerationDuration > 0f ? Mathf.Clamp01(speedRawProgress + Time.deltaTime / Settings.RunAccelerationDuration) : 1f;
		movementController.speedFactor = Mathf.Lerp(currentSpeedUpProgress, 1f, Settings.RunAccelerationCurve.Evaluate(speedRawProgress));
		// At 1 the speed is Lerp(start, 1, curve(1)), which equals full speed only when the curve
		// ends at 1.
		if (speedRawProgress >= 1f)
			StumbleFinished();
	}

	public override void RecordEvent(sbyte eventIndex)
	{
	}

	public override void PlaybackOnStateEnter()
	{
	}

	public override void PlaybackOnStateExit()
	{
	}

	public override void SimulatePlayback(float deltatime)
	{
	}

	public override void EnableStatePhaseFlag(sbyte flag)
	{
	}

	private void ClearAllFlags()
	{
	}

	/// <summary>
	/// Backed by sbyte, so each value fits the sbyte index taken by RecordEvent and
	/// EnableStatePhaseFlag. MAX sits one past the last phase.
	/// </summary>
	[System.FlagsAttribute]
	public enum InternalStatePhase : sbyte
	{
		Default = 0,
		Dropping = 1,
		SpeedUp = 2,
		SpeedDown = 3,
		MAX = 4
	}
}
