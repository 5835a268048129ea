/*
 * Moves a runner body through a single, double or wall-run side jump along an animation curve over
 * a duration set by run speed. OnStateEnter picks height, distance and curve, then starts the jump
 * unless RecordEvent has marked it blocked. Each Tick advances normalized progress, moves the
 * transform by the change in curve height plus any sideways drift, and at progress 1 asks the
 * controller to finish the state. The playback methods replay only the vertical motion with a
 * supplied time step. OnStateExit clears the side-jump flag, phase flags and blockage.
 */
using System;
using UnityEngine;

public partial class JumpState : BasicRunnerState
{
	public override bool InProgress { get; protected set; }

	public JumpState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost) : base(id, movementController, ghost)
	{
		this.Settings = this.RunnerSettings;
		this.animator = this.RunnerAnimator;
		this.transform = this.Body;
		this.JumpId = MovementController.JumpId;
	}

	private void SetJumpMovementSettings(float height, float distance, AnimationCurve curve)
	{
		this.jumpHeight = height;
		this.jumpDistance = distance;
		this.jumpCurve = curve;
		// Duration is the time to cover the distance at run speed, e.g. distance 6 at speed 12
		// gives 0.5 s; MovementSpeed must be nonzero for progress to advance.
		this.jumpDuration = distance / this.Settings.MovementSpeed;
	}

	public override void OnStateEnter()
	{
		this.InitValues();
		this.StartJump();
	}

	public override void Tick()
	{
		if (!this.InProgress)
		{
			return;
		}
		// Clamp01 below lands progress on exactly 1f, so this exact comparison ends the jump.
		if (this.jumpProgress != 1f)
		{
			// With duration 0.5 and deltaTime 0.02 each tick adds 0.04, reaching 1 after 25 ticks.
			this.jumpProgress = Mathf.Clamp01(this.jumpProgress + Time.deltaTime / this.jumpDuration);
			float num = this.jumpCurve.Evaluate(Mathf.Clamp(this.jumpProgress, 0f, 1f));
			this.jumpCurrentHeight = num * this.jumpHeight;
			// Only the height difference since the last tick is added, so other vertical changes
			// to the body are kept; sideways speed is distance/duration scaled by
			// wallJumpDirection, which only SetDoubleJump assigns, so it keeps its last value
			// (initially 0).
			this.transform.position += new Vector3(this.wallJumpDirection * this.jumpDistance / this.jumpDuration * Time.deltaTime, this.jumpCurrentHeight - this.jumpPreviousHeight, 0f);
			this.jumpPreviousHeight = this.jumpCurrentHeight;
			return;
		}
		// Reached on the first tick after progress hits 1, so the final movement frame and the
		// finish happen on separate ticks.
		this.SetAnimationIndex();
		this.FinishJump();
	}

	public override void OnStateExit()
	{
		this.WallRunSideJump();
		this.currentPhaseFlags = JumpState.InternalStatePhase.Default;
		this.ClearJumpBlockage(false, false);
	}

	public override void RequestJump()
	{
		// A jump request while in this state hands control back to the controller instead of
		// restarting the arc here.
		this.ReturnFromJumpState();
	}

	private void InitValues()
	{
		// A pending wall-run side jump takes priority over a double jump and also zeroes the
		// controller's movement.
		if (this.wallRunSideJump)
		{
			this.movementController.Movement = Vector3.zero;
			this.SetJumpMovementSettings(this.Settings.WallRunSideJumpHeight, this.Settings.WallRunSideJumpDistance, this.Settings.WallRunSideJumpCurve);
			return;
		}
		if (this.machine.GetPreviousState() is JumpState)
		{
			this.SetJumpMovementSettings(this.Settings.DoubleJumpHeight, this.Settings.DoubleJumpDistance, this.Settings.DoubleJumpCurve);
			this.SetDoubleJump();
			return;
		}
		this.SetJumpMovementSettings(this.Settings.JumpHeight, this.Settings.JumpDistance, this.Settings.JumpCurve);
	}

	private void SetDoubleJump()
	{
		// Up or any unlisted swipe gives no sideways drift; Left and Right give -1 and +1.
		if (this.movementController.MainController.lastSwipeType == Enums.SWIPETYPE.Up)
		{
			this.wallJumpDirection = 0f;
		}
		else if (this.movementController.MainController.lastSwipeType == Enums.SWIPETYPE.Left)
		{
			this.wallJumpDirection = -1f;
		}
		else if (this.movementController.MainController.lastSwipeType == Enums.SWIPETYPE.Right)
		{
			this.wallJumpDirection = 1f;
		}
		else
		{
			this.wallJumpDirection = 0f;
		}
		// Resetting the swipe consumes it, so a later double jump cannot reuse it.
		this.movementController.MainController.lastSwipeType = Enums.SWIPETYPE.None;
	}

	private void SetAnimationIndex()
	{
		// This overload damps JumpId toward 3 over jumpMixingSpeed instead of setting it at once.
		this.animator.SetFloat(this.JumpId, 3f, this.Settings.jumpMixingSpeed, Time.deltaTime);
	}

	private void StartJump()
	{
		// When blocked, InProgress stays false, so Tick returns immediately every frame.
		if (this.currentJumpBlocked)
		{
			return;
		}
		this.InProgress = true;
		// The int overload of Random.Range excludes its upper bound, giving 0 to
		// jumpAnimationCount - 1.
		this.animator.SetFloat(JumpState.JumpTypeIndexID, (float)UnityEngine.Random.Range(0, this.Settings.jumpAnimationCount));
		this.animator.SetTrigger(this.JumpId);
		this.jumpPreviousHeight = 0f;
		this.jumpProgress = 0f;
	}

	private void Jump()
	{
		if (this.currentJumpBlocked)
		{
			return;
		}
		this.InProgress = true;
		this.animator.SetFloat(JumpState.JumpTypeIndexID, (float)UnityEngine.Random.Range(0, this.Settings.jumpAnimationCount));
		this.animator.SetTrigger(this.JumpId);
		this.jumpPreviousHeight = 0f;
		this.jumpProgress = 0f;
	}

	private void FinishJump()
	{
		this.InProgress = false;
		this.ReturnFromJumpState();
	}

	private void ReturnFromJumpState()
	{
		this.movementController.RequestStateFinish();
	}

	private bool LinecastUp()
	{
		Vector3 vector = new Vector3(0f, 0.4f, 0f);
		// True when Ground-layer geometry lies between 0.4 units above the body and its position.
		return Physics.Linecast(this.transform.position + vector, this.transform.position, 1 << LayerMask.NameToLayer("Ground"));
	}

	public override void RecordEvent(sbyte eventIndex)
	{
		// Repeated events are ignored; only Default and JumpBlocked change blockage, other phases
		// are only stored.
		if (this.lastRecordedEvent == (JumpState.InternalStatePhase)eventIndex)
		{
			return;
		}
		this.lastRecordedEvent = (JumpState.InternalStatePhase)eventIndex;
		JumpState.InternalStatePhase internalStatePhase = this.lastRecordedEvent;
		if (internalStatePhase != JumpState.InternalStatePhase.Default)
		{
			if (internalStatePhase != JumpState.InternalStatePhase.JumpBlocked)
			{
				return;
			}
			this.currentJumpBlocked = true;
		}
		else
		{
			this.currentJumpBlocked = false;
		}
	}

	public override void PlaybackOnStateEnter()
	{
		this.SetJumpMovementSettings(this.Settings.JumpHeight, this.Settings.JumpDistance, this.Settings.JumpCurve);
		// InitValues runs after the call above, so its choice of settings is the one that applies.
		this.InitValues();
		this.jumpProgress = 0f;
		this.jumpCurrentHeight = 0f;
		this.jumpPreviousHeight = 0f;
		// Playback starts the jump with no blockage check and no animator trigger.
		this.InProgress = true;
	}

	public override void PlaybackOnStateExit()
	{
		this.animator.SetFloat(this.JumpId, 3f, this.Settings.jumpMixingSpeed, Time.deltaTime);
		this.InProgress = false;
	}

	public override void SimulatePlayback(float deltatime)
	{
		if (this.jumpProgress != 1f)
		{
			// Same progression as Tick but with the given time step and no sideways movement.
			this.jumpProgress = Mathf.Clamp01(this.jumpProgress + deltatime / this.jumpDuration);
			float num = this.jumpCurve.Evaluate(Mathf.Clamp(this.jumpProgress, 0f, 1f));
			this.jumpCurrentHeight = num * this.jumpHeight;
			this.transform.position += new Vector3(0f, this.jumpCurrentHeight - this.jumpPreviousHeight, 0f);
			this.jumpPreviousHeight = this.jumpCurrentHeight;
		}
	}

	public override void EnableStatePhaseFlag(sbyte flag)
	{
		this.currentPhaseFlags |= (JumpState.InternalStatePhase)flag;
	}

	public void ClearStatePhaseFlag(JumpState.InternalStatePhase flag)
	{
		this.currentPhaseFlags &= ~flag;
	}

	private void WallRunSideJump()
	{
		this.wallRunSideJump = false;
	}

	private void ClearJumpBlockage(bool recordEvent, bool playback)
	{
		this.currentJumpBlocked = false;
	}

	private void ClearAllFlags()
	{
		this.currentPhaseFlags = JumpState.InternalStatePhase.Default;
	}

	public bool CheckMovementStateFlag(JumpState.InternalStatePhase flag)
	{
		// True if any bit is shared; since WallRunSideJump is 3, it also matches a check for
		// DoubleJump (1) or WallRunJump (2).
		return (this.currentPhaseFlags & flag) > JumpState.InternalStatePhase.Default;
	}

	private float jumpProgress;

	private float jumpCurrentHeight;

	private float jumpPreviousHeight;

	private float jumpDuration;

	private float jumpHeight;

	private float jumpDistance;

	private AnimationCurve jumpCurve;

	private float wallJumpDirection;

	private Animator animator;

	private Transform transform;

	private int JumpId;

	private static readonly int JumpTypeIndexID = Animator.StringToHash("JumpTypeIndex");

	private static readonly int wallRunJumpID = Animator.StringToHash("WallRunJump");

	private bool wallRunSideJump;

	private JumpState.InternalStatePhase lastRecordedEvent;

	private BasicRunnerController.BasicRunnerSettings Settings;

	private bool currentJumpBlocked;

	private JumpState.InternalStatePhase currentPhaseFlags;

	[Flags]
	public enum InternalStatePhase : sbyte
	{
		Default = 0,
		DoubleJump = 1,
		WallRunJump = 2,
		WallRunSideJump = 3,
		JumpBlocked = 4,
		JumpBlockageDeactivated = 5,
		MAX = 6
	}
}
