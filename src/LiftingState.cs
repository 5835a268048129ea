/*
 * Carries the runner on a lifting NPC. On entry it checks whether the player already stands above
 * ground, picks a random target height and starts the lift animation. Until the player is lifted,
 * Tick raises them along a settings curve and keeps the NPC 0.4 below. Once lifted, each Tick runs
 * lane-change progress, then the height and speed checks, then handles the latest swipe. Slide
 * hits, slide or jump requests and exit all leave through ReturnFromLiftState. A separate playback
 * path uses recorded phase events, flags and static curve progress to move the ghost and body from
 * a supplied time step.
 */
using System;
using UnityEngine;

public class LiftingState : BasicRunnerState
{
	private void InitProgressValues()
	{
		// 0.201 is the height at which the player counts as already lifted. Entering mid-air
		// therefore starts raw progress at its end value of 100 and skips the rise.
		this.liftedAboveGround = (this.player.gameObject.transform.position.y >= 0.201f);
		this.liftYRawProgress = (this.liftedAboveGround ? 100f : 0f);
		this.heighDecreaseRawProgress = 0f;
	}

	public override void OnStateEnter()
	{
		this.InitProgressValues();
		this.animator.SetInteger(LiftingState.liftingUpID, 1);
		// Random target height. Tick uses it as the rise target, and HeightChangeCheck uses it as
		// the level that marks the player as lifted.
		this.heightToIncrease = (float)UnityEngine.Random.Range(this.Settings.rotoLiftHeightMin, this.Settings.rotoLiftHeightMax);
		this.rotoNPC.RotoMoveBack();
		this.speedProgress = 0f;
	}

	public override void Tick()
	{
		// Order matters here: lane-change progress runs before PerformLaneChange consumes a new
		// swipe.
		if (this.liftedAboveGround)
		{
			if (this.LaneChangeInProgress)
			{
				this.LaneChangeProgressCheck();
			}
			this.HeightChangeCheck();
			this.SpeedChangeCheck(Time.deltaTime);
			this.PerformLaneChange();
			return;
		}
		// Raw progress grows by liftSpeed per frame, not per second, on a 0..100 scale.
		this.liftYRawProgress += this.Settings.liftSpeed;
		float num = this.Settings.liftSpeedCurve.Evaluate(this.liftYRawProgress / 100f);
		// The curve value is normalized by its value at 1 and mapped into 0.4..0.7, so the player
		// sits between 40% and 70% of the way to the target. For example, with a linear curve at
		// raw 50 the factor is 0.55, giving y = start + 0.55 * (target - start).
		float num2 = Mathf.Lerp(0.4f, 0.7f, num / this.Settings.liftSpeedCurve.Evaluate(1f));
		this.player.transform.position = Vector3.Lerp(this.startPosition, new Vector3(this.startPosition.x, this.heightToIncrease, this.startPosition.z), num2);
		// The NPC follows 0.4 below the player and keeps its own x and z.
		this.rotoNPC.transform.position = new Vector3(this.rotoTransform.position.x, this.player.transform.position.y - 0.4f, this.rotoTransform.position.z);
		if (this.liftYRawProgress >= 100f)
		{
			this.liftedAboveGround = true;
		}
		// Runs on the same frame progress reaches 100. It hands control to the running states
		// once, because later Ticks take the lifted branch.
		if (this.liftedAboveGround)
		{
			this.ActivateMachineRunningStates(false, false);
		}
	}

	private void HeightChangeCheck()
	{
		// A pending drop is handled once. It stops any rise, halts forward motion, restores the
		// root rotation, triggers MoveDown, records Drop (4) and returns to the running states.
		if (this.moveDownPending)
		{
			this.moveDownPending = false;
			this.moveUp = false;
			this.DisableForwardMoving();
			this.nomCharacterTransform.rotation = this.rootDefaultRotation;
			this.animator.SetTrigger("MoveDown");
			this.RecordEvent(4);
			this.heighDecreaseRawProgress = 0f;
			this.ActivateMachineRunningStates(true, false);
		}
		if (this.moveUp)
		{
			float num = this.Settings.liftDecreaseSpeedCurve.Evaluate(this.heighDecreaseRawProgress / 100f);
			float num2 = Mathf.Lerp(0f, 1f, num / this.Settings.liftDecreaseSpeedCurve.Evaluate(1f));
			// Moves toward startPosition by at most num2/3 per frame, so the step grows from 0 to
			// 1/3 as the normalized curve reaches its end. Raw progress then advances by
			// raycastCheckerYSpeed per frame.
			this.player.transform.position = Vector3.MoveTowards(this.player.transform.position, this.startPosition, num2 / 3f);
			this.heighDecreaseRawProgress += this.Settings.raycastCheckerYSpeed;
		}
		// Keeps liftedAboveGround set while the player is at or below the target height.
		if (this.player.transform.position.y <= this.heightToIncrease)
		{
			this.liftedAboveGround = true;
		}
	}

	private void SpeedChangeCheck(float deltaTime)
	{
		// Both flags together cancel out: the speed is rewritten unchanged, SpeedDecreased (7) is
		// recorded and the change ends.
		if (this.speedDown && this.speedUp)
		{
			this.player.speed.SetPlayerForwardMoveSpeed(this.player.speed.CurrForwardMoveSpeed);
			this.RecordEvent(7);
			this.speedDown = false;
			this.speedUp = false;
			this.speedProgress = 0f;
		}
		else
		{
			if (this.speedDown)
			{
				this.RecordEvent(7);
				// The step per frame is value / duration * deltaTime * 100, while speedProgress
				// grows by value * deltaTime until it reaches abs(currentSpeedUp). For example,
				// value 2 with speedIncreaseRate 4 gives duration 0.5; at 0.02 s frames the step
				// is 8 and progress rises 0.04 per frame, ending after 50 frames.
				this.player.speed.SetPlayerForwardMoveSpeed(this.player.speed.CurrForwardMoveSpeed - this.Settings.speedChangeEventValue / this.forwardSpeedChangeDuration * deltaTime * 100f);
				this.speedProgress += this.Settings.speedChangeEventValue * deltaTime;
				if (Mathf.Abs(this.currentSpeedUp) - this.speedProgress <= 0f)
				{
					this.speedDown = false;
				}
			}
			if (this.speedUp)
			{
				this.RecordEvent(6);
				// The speed-up is capped at MaxForwardMoveSpeed.
				this.player.speed.SetPlayerForwardMoveSpeed(Mathf.Min(this.player.speed.CurrForwardMoveSpeed + this.Settings.speedChangeEventValue / this.forwardSpeedChangeDuration * deltaTime * 100f, this.player.speed.MaxForwardMoveSpeed));
				this.speedProgress += this.Settings.speedChangeEventValue * deltaTime;
				if (Mathf.Abs(this.currentSpeedUp) - this.speedProgress <= 0f)
				{
					this.speedUp = false;
				}
			}
		}
		// Character rotation is reset to identity on every lifted Tick.
		this.nomCharacterTransform.rotation = Quaternion.identity;
	}

	private void InitSpeedChangeValues()
	{
		this.speedProgress = 0f;
		// Duration grows with the size of the change: abs(value) / speedIncreaseRate.
		this.forwardSpeedChangeDuration = Mathf.Abs(this.speedChangeEventValue) / this.Settings.speedIncreaseRate;
		this.currentSpeedUp = this.speedChangeEventValue;
		this.player.speed.ChangeFramePause(BasicCharacterSpeed.FramePause.SpeedModificationFramePause);
	}

	public override void LateTick()
	{
		// Runs after Tick, so the ghost takes the x the body reached this frame.
		this.GhostRotoSync();
	}

	public override void OnStateExit()
	{
		this.ReturnFromLiftState();
	}

	public override void RequestSlide()
	{
		this.ReturnFromLiftState();
	}

	public override void RequestLaneChange()
	{
		// Requests are ignored while a lane change runs and the player is below 0.
		if (this.LaneChangeInProgress && this.player.transform.position.y < 0f)
		{
			return;
		}
		this.PerformLaneChange();
	}

	public override void RequestJump()
	{
		this.ReturnFromLiftState();
	}

	private void PerformLaneChange()
	{
		// When the previous state is RunningState nothing happens, and the swipe is not cleared
		// either.
		if (this.machine.GetPreviousState() is RunningState)
		{
			return;
		}
		if (this.laneChangeEnabled)
		{
			// Lanes run from 0 to 2. A Left swipe raises Lane from 0 or 1 and records 12; a Right
			// swipe lowers it from 1 or 2 and records 11. A swipe at the edge is dropped.
			if (this.player.movement.currentSwipeIndicator == MovementManager.SwipeIndicator.Left && this.rotoNPC.Lane + 1 < 3)
			{
				RotoNPC rotoNPC = this.rotoNPC;
				int lane = rotoNPC.Lane;
				rotoNPC.Lane = lane + 1;
				this.laneChangeDirection = 1f;
				this.RecordEvent(12);
				this.ActivateMachineRunningStates(true, false);
			}
			else if (this.player.movement.currentSwipeIndicator == MovementManager.SwipeIndicator.Right && this.rotoNPC.Lane - 1 > -1)
			{
				RotoNPC rotoNPC2 = this.rotoNPC;
				int lane = rotoNPC2.Lane;
				rotoNPC2.Lane = lane - 1;
				this.laneChangeDirection = -1f;
				this.ActivateMachineRunningStates(true, false);
				this.RecordEvent(11);
			}
		}
		else
		{
			// While lane changes are disabled, the request is queued for LaneChangeFinished.
			this.LaneChangeRequestPending = true;
		}
		// The swipe is cleared on every path that reaches here, so each swipe is used at most
		// once.
		this.player.movement.currentSwipeIndicator = MovementManager.SwipeIndicator.Default;
	}

	private void LaneChangeProgressCheck()
	{
		if (!this.movingForward)
		{
			this.EnableForwardMoving();
		}
		if (this.LaneChangeInProgress)
		{
			// Raw progress is the distance covered at forward speed, and dividing it by the lane
			// gap gives 0..1 for the curve. For example, a gap of 2 at speed 10 with 0.02 s frames
			// adds 0.2 per frame and reaches 1 after 10 frames.
			float num = Mathf.Abs(this.laneChangeEndX - this.laneChangeStartX);
			this.laneChangeRawProgress += this.player.speed.CurrForwardMoveSpeed * Time.deltaTime;
			float num2 = this.Settings.laneChangeProgressCurve.Evaluate(Mathf.Clamp01(this.laneChangeRawProgress / num));
			float x = Mathf.Lerp(this.laneChangeStartX, this.laneChangeEndX, num2 / this.Settings.laneChangeProgressCurve.Evaluate(1f));
			Vector3 position = this.rotoNPC.transform.position;
			position.x = x;
			this.rotoNPC.transform.position = position;
			// Coming within 0.005 of the end counts as arrived, and LaneChangeFinished then snaps
			// x exactly.
			if (Mathf.Abs(this.rotoNPC.transform.position.x - this.laneChangeEndX) <= 0.005f)
			{
				this.LaneChangeFinished();
				return;
			}
		}
	}

	private void LaneChangeFinished()
	{
		Vector3 position = this.rotoNPC.transform.position;
		position.x = this.laneChangeEndX;
		this.rotoNPC.transform.position = position;
		// Forward motion continues while a slide is waiting, because the slide is resolved at the
		// end of this method.
		if (!this.SlideRequestPending)
		{
			this.DisableForwardMoving();
		}
		this.LaneChangeInProgress = false;
		// A queued lane change replays only if a Left or Right swipe is current. Otherwise an
		// interrupted change returns to the running states and records LiftStopped (5).
		if (this.LaneChangeRequestPending)
		{
			this.LaneChangeRequestPending = false;
			if (this.player.movement.currentSwipeIndicator == MovementManager.SwipeIndicator.Left)
			{
				this.PerformLaneChange();
			}
			else if (this.player.movement.currentSwipeIndicator == MovementManager.SwipeIndicator.Right)
			{
				this.PerformLaneChange();
			}
		}
		else if (this.laneChangeInterrupted)
		{
			this.ActivateMachineRunningStates(false, false);
			this.RecordEvent(5);
		}
		// A pending slide runs last, after any replayed lane change.
		if (this.SlideRequestPending)
		{
			this.SlideRequestPending = false;
			this.ReturnFromLiftState();
		}
	}

	private void EnableForwardMoving()
	{
		this.movingForward = true;
		this.player.speed.ChangeFramePause(BasicCharacterSpeed.FramePause.SpeedModificationFramePause);
	}

	private void DisableForwardMoving()
	{
		this.movingForward = false;
	}

	public override void CheckHit(RaycastHit hit)
	{
		// Hits are ignored while the player forces the default state or its safeguard is active.
		if (this.player.forceDefaultState || this.player.safeGuardActive)
		{
			return;
		}
		if (hit.collider.gameObject.GetComponent<Slide>() != null)
		{
			// A slide obstacle hit during a lane change is deferred until the change finishes.
			if (this.LaneChangeInProgress)
			{
				this.SlideRequestPending = true;
				return;
			}
			this.ReturnFromLiftState();
		}
	}

	public override void PlaybackOnStateEnter()
	{
		this.animator.SetInteger(LiftingState.liftingUpID, 1);
		// The ghost's animator wrapper is fetched by component name. Old NPC prefabs use the
		// MoveUp bool, newer ones the LiftState integer.
		UnityEngine.Object component = this.rotoNPC.ghost.GetComponent("AnimatorController");
		if (this.oldRotoPrefab)
		{
			((AnimatorController)component).SetAnimBool("MoveUp", true);
		}
		else
		{
			((AnimatorController)component).SetAnimInteger("LiftState", 1);
		}
		this.InitProgressValues();
		this.speedProgress = 0f;
		DataManager instance = DataManager.Instance;
		// Pushes this state's current rotoSteering to every controller before the field is
		// refreshed from the player's controller below.
		if (((instance != null) ? instance.d_allControllers : null) != null && DataManager.Instance.d_allControllers.Count > 0)
		{
			foreach (BasicRunnerController basicRunnerController in DataManager.Instance.d_allControllers)
			{
				basicRunnerController.rotoSteering = this.rotoSteering;
			}
		}
		// While the machine is updating steering, the field keeps its value instead of reading the
		// player's controller.
		if (!this.machine.CheckSystemFlag(BasicRunnerStateMachine.SystemStateFlag.SteeringBeingUpdated))
		{
			this.rotoSteering = this.player.Controller.rotoSteering;
		}
		if (this.rotoSteering)
		{
			this.RotoNPC.transform.position = this.player.transform.position;
			// Places the NPC at the player, lowers it 1.2 in local space and turns it to the
			// ghost's facing.
			this.RotoNPC.transform.localPosition = new Vector3(this.RotoNPC.transform.localPosition.x, this.RotoNPC.transform.localPosition.y - 1.2f, this.RotoNPC.transform.localPosition.z);
			this.RotoNPC.transform.forward = this.RotoNPC.ghostTransform.forward;
		}
	}

	public override void PlaybackOnStateExit()
	{
		if (this.player.forceDefaultState || this.player.safeGuardActive)
		{
			return;
		}
		// The static progress values are shared by all instances. The NPC curve restarts at 0.9,
		// ahead of the character curve, which restarts at 0.
		LiftingState.rotoCurveProgress = 0.9f;
		LiftingState.characterCurveProgress = 0f;
		((AnimatorController)this.rotoNPC.ghost.GetComponent("AnimatorController")).SetAnimBool("MoveUp", false);
		// Any non-zero height snaps the player to the origin on all three axes, not just y.
		if (!this.player.transform.position.y.FloatEqualsWithError(0f))
		{
			Vector3 position = this.player.transform.position;
			position.x = 0f;
			position.y = 0f;
			position.z = 0f;
			this.player.transform.position = position;
		}
		BasicRunnerState[] states = DataManager.Instance.Machine.States;
		// Unless the current state is the one at index 11, the NPC is reset onto the player with
		// zero local offset.
		if (this.machine.GetCurrentState() != states[11])
		{
			this.RotoNPC.transform.position = this.player.transform.position;
			this.RotoNPC.transform.localPosition = Vector3.zero;
		}
	}

	public override void RecordEvent(sbyte eventIndex)
	{
		// Consecutive duplicates are ignored. LiftStarted adds state 11 to the active set,
		// LiftStopped removes the lifting state's id, and MoveLeft advances Lane and replays the
		// lane change; other phases are only stored.
		if (this.lastRecordedEvent == (LiftingState.InternalStatePhase)eventIndex)
		{
			return;
		}
		this.lastRecordedEvent = (LiftingState.InternalStatePhase)eventIndex;
		switch (this.lastRecordedEvent)
		{
		case LiftingState.InternalStatePhase.LiftStarted:
			this.machine.AddSystemActiveState(BasicRunnerStateMachine.SystemStateFlag.States, 11);
			return;
		case LiftingState.InternalStatePhase.MoveForward:
		case LiftingState.InternalStatePhase.StopForward:
		case LiftingState.InternalStatePhase.Drop:
		case LiftingState.InternalStatePhase.SpeedIncreased:
		case LiftingState.InternalStatePhase.SpeedDecreased:
		case LiftingState.InternalStatePhase.HeightChangeUp:
		case LiftingState.InternalStatePhase.HeightChangeDown:
		case LiftingState.InternalStatePhase.HeightChangeStopped:
		case LiftingState.InternalStatePhase.MoveRight:
			break;
		case LiftingState.InternalStatePhase.LiftStopped:
			this.machine.RemoveSystemActiveState(BasicRunnerStateMachine.SystemStateFlag.States, ((LiftingState)DataManager.Instance.Machine.States[11]).stateID);
			return;
		case LiftingState.InternalStatePhase.MoveLeft:
			this.currentLaneID = this.Lane;
			this.Lane++;
			this.PlaybackPerformLaneChange();
			break;
		default:
			return;
		}
	}

	private void PrepareGhostLaneChange(int direction = 0)
	{
		// A direction of -1 moves one lane down and enables MoveLeft (11). Any other value,
		// including the default 0, moves up and enables MoveRight (12).
		this.currentLaneID = this.Lane;
		sbyte b;
		if (direction == -1)
		{
			this.Lane--;
			b = 11;
		}
		else
		{
			this.Lane++;
			b = 12;
		}
		this.EnableStatePhaseFlag(b);
	}

	private void FinishGhostLaneChange()
	{
		// Clears MoveLeft while the lifting state's id is active in the system flags, otherwise
		// clears MoveRight.
		if (this.machine.CheckSystemFlag(BasicRunnerStateMachine.SystemStateFlag.States, BasicRunnerState.StateType.FromLifting, ((LiftingState)DataManager.Instance.Machine.States[11]).stateID))
		{
			this.ClearStatePhaseFlag(LiftingState.InternalStatePhase.MoveLeft);
			return;
		}
		this.ClearStatePhaseFlag(LiftingState.InternalStatePhase.MoveRight);
	}

	public override void SimulatePlayback(float deltatime)
	{
		// With no phase flags set there is nothing to replay.
		if (this.currentPhaseFlags == LiftingState.InternalStatePhase.Default)
		{
			return;
		}
		// Three cases: with state 11 active the bodies rise toward 0.7, with the lifting id active
		// they lower, and otherwise they rise toward heightToIncrease. Each case advances both
		// static progress values by deltatime/3, so one unit of curve takes 3 s.
		if (this.machine.CheckSystemFlag(BasicRunnerStateMachine.SystemStateFlag.States, 11))
		{
			if (LiftingState.characterCurveProgress < 1f)
			{
				DataManager instance = DataManager.Instance;
				float num = LiftingState.characterCurveProgress + deltatime / 3f;
				LiftingState.characterCurveProgress = num;
				float num2 = instance.PhaseLiftCharacterY.Evaluate(num);
				num2 = Mathf.Lerp(0.4f, 0.7f, num2 / DataManager.Instance.PhaseLiftCharacterY.Evaluate(1f));
				// The character rises until its curve progress reaches 1, using the same 0.4..0.7
				// mapped factor as Tick.
				base.transform.position = Vector3.Lerp(this.startPosition, new Vector3(this.startPosition.x, 0.7f, this.startPosition.z), num2);
				DataManager instance2 = DataManager.Instance;
				num = LiftingState.rotoCurveProgress + deltatime / 3f;
				LiftingState.rotoCurveProgress = num;
				float num3 = instance2.PhaseLiftRotoY.Evaluate(num);
				num3 = Mathf.Lerp(0.4f, 0.7f, num3 / DataManager.Instance.PhaseLiftRotoY.Evaluate(1f));
				this.ghost.transform.position = Vector3.Lerp(this.startPosition, new Vector3(this.startPosition.x, 0.7f, this.startPosition.z), num3);
				return;
			}
		}
		else if (this.machine.CheckSystemFlag(BasicRunnerStateMachine.SystemStateFlag.States, ((LiftingState)DataManager.Instance.Machine.States[11]).stateID))
		{
			// Descent runs while NPC progress is below 2. The mapped factor is divided by 3, so
			// each body drops at most 0.2 of the 0.6 span.
			if (LiftingState.rotoCurveProgress < 2f)
			{
				DataManager instance3 = DataManager.Instance;
				float num = LiftingState.characterCurveProgress + deltatime / 3f;
				LiftingState.characterCurveProgress = num;
				float num4 = instance3.PhaseLiftCharacterY.Evaluate(num);
				num4 = Mathf.Lerp(0f, 1f, num4 / DataManager.Instance.PhaseLiftCharacterY.Evaluate(1f));
				num4 /= 3f;
				base.transform.position = new Vector3(base.transform.position.x, Mathf.Lerp(this.startPosition.y, this.startPosition.y - 0.6f, num4), base.transform.position.z);
				DataManager instance4 = DataManager.Instance;
				num = LiftingState.rotoCurveProgress + deltatime / 3f;
				LiftingState.rotoCurveProgress = num;
				float num5 = instance4.PhaseLiftRotoY.Evaluate(num);
				num5 = Mathf.Lerp(0f, 1f, num5 / DataManager.Instance.PhaseLiftRotoY.Evaluate(1f));
				num5 /= 3f;
				this.ghost.transform.position = new Vector3(this.ghost.transform.position.x, Mathf.Lerp(this.startPosition.y, this.startPosition.y - 0.6f, num5), this.ghost.transform.position.z);
				return;
			}
		}
		else
		{
			DataManager instance5 = DataManager.Instance;
			float num = LiftingState.characterCurveProgress + deltatime / 3f;
			LiftingState.characterCurveProgress = num;
			float num6 = instance5.PhaseLiftCharacterY.Evaluate(num);
			num6 = Mathf.Lerp(0.4f, 0.7f, num6 / DataManager.Instance.PhaseLiftCharacterY.Evaluate(1f));
			base.transform.position = Vector3.Lerp(this.startPosition, new Vector3(this.startPosition.x, this.heightToIncrease, this.startPosition.z), num6);
			DataManager instance6 = DataManager.Instance;
			num = LiftingState.rotoCurveProgress + deltatime / 3f;
			LiftingState.rotoCurveProgress = num;
			float num7 = instance6.PhaseLiftRotoY.Evaluate(num);
			num7 = Mathf.Lerp(0.4f, 0.7f, num7 / DataManager.Instance.PhaseLiftRotoY.Evaluate(1f));
			this.ghost.transform.position = Vector3.Lerp(this.startPosition, new Vector3(this.startPosition.x, this.heightToIncrease, this.startPosition.z), num7);
		}
	}

	public override void EnableStatePhaseFlag(sbyte flag)
	{
		this.currentPhaseFlags |= (LiftingState.InternalStatePhase)flag;
	}

	public void ClearStatePhaseFlag(LiftingState.InternalStatePhase flag)
	{
		this.currentPhaseFlags &= ~flag;
	}

	private void ClearAllFlags()
	{
		this.currentPhaseFlags = LiftingState.InternalStatePhase.Default;
	}

	/// <summary>
	/// True when any bit of flag is set in the current flags.
	/// </summary>
	public bool CheckMovementStateFlag(LiftingState.InternalStatePhase flag)
	{
		return (this.currentPhaseFlags & flag) > LiftingState.InternalStatePhase.Default;
	}

	public void GhostRotoSync()
	{
		// Copies only x from this state's transform; the ghost keeps its own y and z.
		this.ghost.transform.position = new Vector3(base.transform.position.x, this.ghost.transform.position.y, this.ghost.transform.position.z);
	}

	public static readonly int liftingUpID = Animator.StringToHash("LiftingUp");

	private bool liftingUpPhase;

	private bool movingForward;

	private Animator animator;

	private RotoNPC rotoNPC;

	private Transform transform;

	private Transform rotoTransform;

	private Vector3 currentPosition;

	private Vector3 Movement;

	private float heightDecreaseActivationTime;

	private float heightToIncrease;

	private Vector3 startPosition;

	private bool highObstacleFront;

	private float liftHeightValue;

	/// <summary>
	/// Lift rise progress on a 0..100 scale, where 100 means fully lifted.
	/// </summary>
	private float liftYRawProgress;

	/// <summary>
	/// Raw 0..100 progress for the return move in HeightChangeCheck.
	/// </summary>
	private float heighDecreaseRawProgress;

	private bool liftedAboveGround;

	private Transform nomCharacterTransform;

	private Quaternion rootDefaultRotation;

	private float laneChangeRawProgress;

	private float laneChangeStartX;

	private float laneChangeEndX;

	private float laneChangeDuration;

	private float laneChangeDirection;

	private bool SlideRequestPending;

	private bool LaneChangeRequestPending;

	private bool laneChangeInterrupted;

	/// <summary>
	/// Set while the NPC moves between lanes. It gates LaneChangeProgressCheck and makes CheckHit
	/// defer slides.
	/// </summary>
	private bool LaneChangeInProgress;

	private bool laneChangeEnabled;

	private const float inputsAllowedYPos = 0f;

	private bool rotoSteering;

	private float speedProgress;

	/// <summary>
	/// Signed size of a speed change; the duration and the end test use its absolute value.
	/// </summary>
	private float speedChangeEventValue;

	private float currentSpeedUp;

	private bool speedUp;

	private bool speedDown;

	private bool moveUp;

	private bool moveDownPending;

	private float forwardSpeedChangeDuration;

	private LiftingState.InternalStatePhase lastRecordedEvent;

	private BasicRunnerController.BasicRunnerSettings Settings;

	/// <summary>
	/// Phase bits set by EnableStatePhaseFlag; SimulatePlayback does nothing while this is Default.
	/// </summary>
	private LiftingState.InternalStatePhase currentPhaseFlags;

	[Flags]
	public enum InternalStatePhase : sbyte
	{
		Default = 0,
		LiftStarted = 1,
		MoveForward = 2,
		StopForward = 3,
		Drop = 4,
		LiftStopped = 5,
		SpeedIncreased = 6,
		SpeedDecreased = 7,
		HeightChangeUp = 8,
		HeightChangeDown = 9,
		HeightChangeStopped = 10,
		MoveLeft = 11,
		MoveRight = 12,
		MAX = 13
	}
}
