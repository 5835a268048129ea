/*
 * Drives the runner through a wall run, one step per tick. Entry sets StartingTransition as the
 * only phase. Tick then calls WarpToWall, RunOnWall or WarpToLane based on which phase counter is
 * set; EndingTransition wins over WallRun, and WallRun wins over StartingTransition. Phase state
 * lives in the Flags counter array, which RunOnWall, RequestJump and RequestLaneChange rewrite as
 * the runner climbs, hits a roof or leaves. A jump sets backflipReceived, which blocks later input
 * and picks the follow-up state in OnStateExit. SpeedUpCheck and AccelerateToMovementSpeed ease
 * speed each tick, and RecordEvent writes phase and direction into the pool's event history.
 */
using System;
using BrateVia;
using UnityEngine;

// Token: 0x020001F1 RID: 497
public class WallRunState : BasicRunnerState
{
	// Token: 0x06000E74 RID: 3700 RVA: 0x0003F1D0 File Offset: 0x0003D3D0
	public override void OnStateEnter()
	{
		// backflipReceived is 0 before any jump, 1 after a plain jump off the wall and 2 after a
		// jump made under a roof with jump held. Every request method and OnStateExit branches on
		// it, so it must start at 0.
		this.backflipReceived = 0;
		this.InitValues();
		this.animator.SetBool(WallRunState.wallRunID, true);
		// Clearing first leaves StartingTransition as the only set phase, so the first Tick runs
		// WarpToWall.
		this.ClearAllFlags();
		this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.StartingTransition);
	}

	// Token: 0x06000E75 RID: 3701 RVA: 0x000025A7 File Offset: 0x000007A7
	private void InitValues()
	{
	}

	// Token: 0x06000E76 RID: 3702 RVA: 0x0003F200 File Offset: 0x0003D400
	public override void Tick()
	{
		BasicRunnerState.CancelGhostBufferClear = false;
		float fixedDeltaTime = Time.fixedDeltaTime;
		// SpeedUpCheck runs first so the speedUp flag it sets is current when
		// AccelerateToMovementSpeed reads it at the end of the tick.
		this.SpeedUpCheck();
		// previousY is the height before this tick moves the runner, and is the value RecordEvent
		// stores.
		this.previousY = base.transform.position.y;
		// While hanging under a roof, the downward linecast must still find a wall trigger; once
		// it misses, WallRun is cleared.
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.RoofHit) && this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun) && !this.wallrunDirectHit)
		{
			if (!this.LineCastWall())
			{
				this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.WallRun);
			}
		}
		else
		{
			if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRunDirect) && this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun) && this.wallrunDirectHit)
			{
				this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.WallRun);
			}
		}
		// Only one movement step runs per tick, chosen in the order EndingTransition, WallRun,
		// StartingTransition.
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.EndingTransition))
		{
			this.WarpToLane();
		}
		else
		{
			if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
			{
				this.RunOnWall();
			}
			else
			{
				if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.StartingTransition))
				{
					this.WarpToWall();
				}
			}
		}
		// Runs in every phase; during EndingTransition it only eases speed back toward 1.
		this.AccelerateToMovementSpeed(fixedDeltaTime);
	}

	// Token: 0x06000E77 RID: 3703 RVA: 0x0003F2B0 File Offset: 0x0003D4B0
	public override void OnStateExit()
	{
		// A plain jump whose chosen lane-change transition has no destination hands over to state
		// 1. If the transition has a destination, both jump branches are skipped and the final
		// branch runs.
		if (this.backflipReceived == 1 && LaneChangeJump.chosenTransition.dest == null)
		{
			base.pool.PoolRequestState(base.pool.States[1]);
			return;
		}
		if (this.backflipReceived == 2 && LaneChangeJump.chosenTransition.dest == null)
		{
			// After a roof jump the transition's conditionFlag picks the next state: 0 goes to
			// state 13, 1 to 12 and 2 to 15. Any other value requests no state.
			switch ((int)LaneChangeJump.chosenTransition.conditionFlag)
			{
			case 0:
				base.pool.PoolRequestState(base.pool.States[13]);
				return;
			case 1:
				base.pool.PoolRequestState(base.pool.States[12]);
				return;
			case 2:
				base.pool.PoolRequestState(base.pool.States[15]);
				return;
			default:
				return;
			}
		}
		else
		{
			// The default exit goes to state 0. If RoofHit and WallRun are both still set,
			// wallRunHeadCollider is passed to the base ActivateCollider coroutine.
			base.pool.PoolRequestState(base.pool.States[0]);
			if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.RoofHit) && this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
			{
				base.StartCoroutine(base.ActivateCollider(this.wallRunHeadCollider));
			}
			return;
		}
	}

	// Token: 0x06000E78 RID: 3704 RVA: 0x0003F3A8 File Offset: 0x0003D5A8
	public override void RequestLaneChange()
	{
		// Once a jump has been taken, or the drop back to the lane has begun, lane changes are
		// ignored.
		if (this.backflipReceived > 0)
		{
			return;
		}
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.EndingTransition))
		{
			return;
		}
		// On the wall or while moving onto it, a lane change drops the runner back to its lane
		// instead of leaving the state at once.
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.StartingTransition) || this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
		{
			base.PlayEvent(base.sfxEvents[1], base.transform, new MonoBehaviour[]
			{
				base.runner as MonoBehaviour
			});
			this.DropBackToLane();
			return;
		}
		// In any other phase, such as when only RoofHit is set, the request is queued as event
		// sbyte.MinValue and the state finishes.
		base.pool.PoolQueueEvent(sbyte.MinValue);
		this.RequestStateFinish();
	}

	// Token: 0x06000E79 RID: 3705 RVA: 0x0003F43B File Offset: 0x0003D63B
	public override void RequestSlide()
	{
		// A slide is ignored after a jump; otherwise it goes straight to state 2 in any phase.
		if (this.backflipReceived > 0)
		{
			return;
		}
		base.pool.PoolRequestState(base.pool.States[2]);
	}

	// Token: 0x06000E7A RID: 3706 RVA: 0x0003F45C File Offset: 0x0003D65C
	public override void RequestJump()
	{
		if (this.backflipReceived > 0)
		{
			return;
		}
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.EndingTransition))
		{
			return;
		}
		// A jump from the wall or the approach plays the same sound as a lane change. In other
		// phases the jump is queued as event 127 and the state finishes.
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.StartingTransition) || this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
		{
			base.PlayEvent(base.sfxEvents[1], base.transform, new MonoBehaviour[]
			{
				base.runner as MonoBehaviour
			});
			this.lastRecordedEvent = WallRunState.InternalStatePhase.Default;
			this.currentPhaseFlags = WallRunState.InternalStatePhase.Default;
			// A jump made under a roof with jump held becomes the roof jump: backflipReceived
			// becomes 2, only RoofHit stays set, and HoldingJump is cleared.
			if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.RoofHit) && BasicRunnerState.HoldingJump)
			{
				this.backflipReceived = 2;
				this.ClearAllFlags();
				this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.RoofHit);
				this.animator.SetBool(WallRunState.wallRunJumpID, true);
				BasicRunnerState.HoldingJump = false;
				AndroidHapticManager.Instance.ChoreographerPlay(11);
				return;
			}
			// Otherwise it is a plain jump and only EndingTransition stays set, so later ticks run
			// WarpToLane. DropBackToLane is not called here, so wallRunStartPos and warpEndXPos
			// keep their current values.
			this.backflipReceived = 1;
			this.currentPhaseFlags = WallRunState.InternalStatePhase.EndingTransition;
			this.ClearAllFlags();
			this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.EndingTransition);
			this.animator.SetBool(WallRunState.wallRunJumpID, true);
			BasicRunnerState.HoldingJump = false;
			AndroidHapticManager.Instance.ChoreographerPlay(14);
			return;
		}
		else
		{
			base.pool.PoolQueueEvent(127);
			this.RequestStateFinish();
		}
	}

	// Token: 0x06000E7B RID: 3707 RVA: 0x0003F599 File Offset: 0x0003D799
	public override void RequestStateFinish()
	{
		// Requests state 0 in every case; RequestLaneChange and RequestJump call this after
		// queueing their event.
		base.pool.PoolRequestState(base.pool.States[0]);
	}

	// Token: 0x06000E7C RID: 3708 RVA: 0x0003F5B8 File Offset: 0x0003D7B8
	private void WarpToWall()
	{
		// wallProgress is the fraction of warpEndXPos covered since wallRunStartPos. For example,
		// start x 0, current x 1 and warpEndXPos 2 give 0.5.
		float wallProgress = (base.transform.position.x - this.wallRunStartPos.x) / this.warpEndXPos;
		// Each tick adds speedUpTargetValue / (2 * warpEndXPos). With warpEndXPos 2 and a target
		// of 1.15 that is about 0.29, so the 0.5 clamp is reached on the second tick.
		this.warpXRawProgress += 1f / (this.warpEndXPos * 2f) * this.speedUpTargetValue;
		float x = 0f;
		float y = 0f;
		this.warpXRawProgress = Mathf.Clamp(this.warpXRawProgress, 0f, 0.5f);
		// Raw progress is capped at 0.5 and then doubled, so both curves are sampled over their
		// full 0 to 1 input.
		float xCurveValue = LookUpTable.GetValueFromTable(LookUpTable.CurveType.WallRunInXPosOverTime, this.warpXRawProgress * 2f);
		this.xPosOffset = this.warpEndXPos * xCurveValue;
		x = this.wallRunStartPos.x + this.xPosOffset;
		y = this.wallRunStartPos.y;
		float value = LookUpTable.GetValueFromTable(LookUpTable.CurveType.WallRunInTiltOverTime, this.warpXRawProgress * 2f);
		if (this.warpXRawProgress < 0.5f)
		{
			// While still warping, the heading blends toward 90 degrees by the tilt curve. It
			// starts from the animator's direction value mapped as (value + 0.5) * 135 degrees.
			this.wallRunDirection = Mathf.Lerp((this.animator.GetFloat(WallRunState.wallRunDirectionID) + 0.5f) * 135f, 90f, value);
		}
		Vector3 position = new Vector3(x, y);
		// The runner moves only a fraction of the way each tick, so it trails the curve target.
		// For example, fixedDeltaTime 0.02 and XMovementSpeed 8 give 2 percent. The target's z is
		// 0, so z is pulled toward 0 as well.
		base.transform.position = Vector3.Lerp(base.transform.position, position, Time.fixedDeltaTime * BasicRunnerState.XMovementSpeed / 8f);
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRunDirect))
		{
			this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun);
		}
		else
		{
			// warpPosOnWall starts true and is cleared on any tick where less than the full warp
			// distance has been covered. The switch from StartingTransition to WallRun happens
			// only while it is still true.
			if (wallProgress < 1f)
			{
				this.warpPosOnWall = false;
			}
			if (this.warpPosOnWall || this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRunDirect))
			{
				this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.StartingTransition);
				this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.WallRun);
				this.warpPosOnWall = false;
			}
		}
		// The animator receives the direction as a fraction of a full turn, so 90 degrees becomes
		// 0.25.
		this.animator.SetFloat(WallRunState.wallRunDirectionID, this.wallRunDirection / 360f);
	}

	// Token: 0x06000E7D RID: 3709 RVA: 0x0003F788 File Offset: 0x0003D988
	private void RunOnWall()
	{
		// The wall-run animation plays once per wall run; DropBackToLane resets this latch.
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun) && !this.wallRunCurveIsPlaying)
		{
			this.wallRunCurveIsPlaying = true;
			this.animator.Play(Animator.StringToHash("c_Normal Run_WallRun"), 0);
		}
		// Progress grows each tick by one sixth of the height difference from the start, so it
		// advances faster the further the runner is from its start height.
		this.runOnWallRawProgress += Mathf.Abs(base.transform.position.y - this.wallRunStartPos.y) / 6f;
		float curveY = 0f;
		curveY = LookUpTable.GetValueFromTable(LookUpTable.CurveType.WallRunYPosOverTime, this.runOnWallRawProgress);
		// minY keeps the runner above the wall. It is half the wall collider height plus 0.5, plus
		// 1.2 when the ground normal's y is at least 0.989 (0.2 otherwise), plus 1 with the board
		// power-up. For example, a wall 4 high on flat ground gives 2 + 0.5 + 1.2 = 3.7.
		float minY = this.currentWallColliderHeight / 2f + 0.5f + (GroundCheck.RaycastData.hitNormal.y >= 0.989f ? 1.2f : 0.2f) + (float)(PowerUpsManager.Instance.IsBoardPowerUpActive ? 1 : 0);
		if (base.transform.position.y < minY)
		{
			// Below minY the runner is snapped up to it at its warp x; the two-argument Vector3
			// sets z to 0.
			base.transform.position = new Vector3(this.wallRunStartPos.x + this.xPosOffset, minY);
		}
		float newY = base.transform.position.y - 0.0035f;
		// The runner sinks 0.0035 per tick, held between minY and the 3.75 ceiling limit.
		base.transform.position = new Vector3(base.transform.position.x, Mathf.Clamp(newY, minY, this.yPosLimitOnWallCeiling));
		// At or above the start height, the target rises 0.025 per tick. Below it, the target
		// takes the curve height directly. If the curve height is above the ceiling limit, the
		// target instead moves toward it at fixedDeltaTime * 2 * XMovementSpeed / 6, plus 0.01.
		Vector3 targetPosition = new Vector3(base.transform.position.x, (curveY > this.yPosLimitOnWallCeiling) ? ((base.transform.position.y >= this.wallRunStartPos.y) ? (base.transform.position.y + 0.025f) : (Mathf.MoveTowards(base.transform.position.y, curveY, Time.fixedDeltaTime * 2f * (BasicRunnerState.XMovementSpeed / 6f)) + 0.01f)) : ((base.transform.position.y >= this.wallRunStartPos.y) ? (base.transform.position.y + 0.025f) : curveY), base.transform.position.z);
		// With a roof overhead and the runner more than 0.5 below its start height, the height is
		// held instead.
		if (this.LinecastUp() && base.transform.position.y < this.wallRunStartPos.y - 0.5f)
		{
			targetPosition.y = base.transform.position.y;
		}
		// Each LinecastUp call casts again, so this check sees the same current position as the
		// one above.
		if (this.LinecastUp())
		{
			if (base.transform.position.y >= this.wallRunStartPos.y - 0.5f)
			{
				this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.StartingTransition);
			}
			// roofhit latches, so the roof-hit animation, haptic, sound and wall record fire only
			// on the first roof detection.
			if (!this.roofhit)
			{
				this.roofhit = true;
				this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.RoofHit);
				this.animator.SetTrigger(WallRunState.wallRunID);
				this.animator.SetBool(WallRunState.wallRunJumpID, true);
				this.animator.Play("Wallrun_Roofhit");
				AndroidHapticManager.Instance.ChoreographerPlay(13);
				base.PlayEvent(base.sfxEvents[0], base.transform, new MonoBehaviour[]
				{
					base.runner as MonoBehaviour
				});
				StaticInspectorHandler.AddWall(base.transform.parent.position);
			}
		}
		else
		{
			// Without a roof above, RoofHit is dropped and the height is held, so the runner only
			// climbs while LinecastUp finds a wall trigger.
			this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.RoofHit);
			targetPosition.y = base.transform.position.y;
		}
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.RoofHit) && !this.wallrunDirectHit)
		{
			this.ClearStatePhaseFlag(WallRunState.InternalStatePhase.WallRun);
		}
		base.transform.position = targetPosition;
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.RoofHit))
		{
			// Under the roof, wallHangTimer grows by fixedDeltaTime / 30 * currentSpeedUp per
			// tick, capped at 0.6. The x input steers toward the lane: it is the current lane
			// point minus the current z.
			this.wallHangTimer = Mathf.Min(this.wallHangTimer + Time.fixedDeltaTime / 30f * this.currentSpeedUp, 0.6f);
			BasicRunnerState.fpsInput.y = 1f;
			BasicRunnerState.fpsInput.x = BasicPoolController.Instance.laneChangePoints.Elements[BasicRunnerState.CurrentLane].x - base.transform.position.z;
		}
		this.animator.SetFloat(WallRunState.wallRunDirectionID, this.wallRunDirection / 360f);
	}

	// Token: 0x06000E7E RID: 3710 RVA: 0x0003FBC8 File Offset: 0x0003DDC8
	private void WarpToLane()
	{
		// This uses the same step as WarpToWall but clamps to 1 and samples the curve directly, so
		// the curve takes twice as many ticks as the approach.
		this.warpXRawProgress += 1f / (this.warpEndXPos * 2f) * this.speedUpTargetValue;
		float x = 0f;
		float y = 0f;
		this.warpXRawProgress = Mathf.Clamp(this.warpXRawProgress, 0f, 1f);
		float valueFromTable = LookUpTable.GetValueFromTable(LookUpTable.CurveType.WallRunInXPosOverTime, this.warpXRawProgress);
		this.xPosOffset = this.warpEndXPos * valueFromTable;
		x = this.wallRunStartPos.x + this.xPosOffset;
		y = base.transform.position.y;
		// The heading closes fixedDeltaTime * 2 of its remaining gap to 0 each tick.
		this.wallRunDirection = Mathf.Lerp(this.wallRunDirection, 0f, Time.fixedDeltaTime * 2f);
		// Below speed 2, height is scaled by speed / 2 each tick, so a slower runner drops sooner.
		// Speed 1 halves y, and speed 2 leaves it unchanged.
		if (BasicRunnerState.XMovementSpeed < 2f)
		{
			y *= BasicRunnerState.XMovementSpeed / 2f;
		}
		Vector3 lanePosition = new Vector3(x, y);
		// Once the curve reaches 1, the method returns before writing position or direction,
		// leaving the runner where it is.
		if (valueFromTable >= 1f)
		{
			return;
		}
		// z is snapped to the current lane's point on every tick of the drop.
		base.transform.position = new Vector3(lanePosition.x, lanePosition.y, BasicPoolController.Instance.laneChangePoints.Elements[BasicRunnerState.CurrentLane].x);
		this.animator.SetFloat(WallRunState.wallRunDirectionID, this.wallRunDirection / 360f);
	}

	// Token: 0x06000E7F RID: 3711 RVA: 0x0003FD54 File Offset: 0x0003DF54
	private void DropBackToLane()
	{
		if (!this.CheckMovementStateFlag(WallRunState.InternalStatePhase.EndingTransition))
		{
			this.currentPhaseFlags = WallRunState.InternalStatePhase.EndingTransition;
		}
		this.ClearAllFlags();
		this.EnableStatePhaseFlag((sbyte)WallRunState.InternalStatePhase.EndingTransition);
		// warpEndXPos is the distance left to travel, signed by faceDirection. For example,
		// faceDirection 1, triggerPointOffset 2 and xPosOffset 0.5 give 2 + 1.11 - 0.5 = 2.61.
		this.warpEndXPos = BasicRunnerState.faceDirection * (LaneChangeJump.chosenTransition.triggerPointOffset + (1.11f - this.xPosOffset));
		this.warpPosToLane = true;
		// Restarting the warp from the current position with progress at 0 lets WarpToLane's curve
		// begin at 0 from wherever the runner left the wall.
		this.wallRunStartPos = base.transform.position;
		this.warpXRawProgress = 0f;
		this.runOnWallRawProgress = 0f;
		this.wallRunCurveIsPlaying = false;
		this.animator.SetBool(WallRunState.wallRunJumpID, true);
		this.animator.SetBool(WallRunState.wallRunID, false);
	}

	// Token: 0x06000E80 RID: 3712 RVA: 0x0003FDF0 File Offset: 0x0003DFF0
	private bool LineCastWall()
	{
		// The two positions mirror the cast into wallRunHeight. The cast runs 8 units straight
		// down against layer mask 8192.
		this.wallRunHeight.SetPosition(0, base.transform.position);
		this.wallRunHeight.SetPosition(1, base.transform.position + Vector3.down * 8f);
		Physics.Linecast(base.transform.position, base.transform.position + Vector3.down * 8f, out this.result, 8192);
		// A hit counts only for a trigger collider tagged Wall, and its bounds height feeds minY
		// in RunOnWall. On a miss the out result has no collider and false is returned.
		if (this.result.collider != null && this.result.collider.isTrigger && this.result.collider.CompareTag("Wall"))
		{
			this.currentWallColliderHeight = this.result.collider.bounds.size.y;
			return true;
		}
		return false;
	}

	// Token: 0x06000E81 RID: 3713 RVA: 0x0003FF00 File Offset: 0x0003E100
	private bool LinecastUp()
	{
		// The cast starts 0.5 above the runner and 0.01 back in z, and runs 35 units up. It
		// overwrites the shared result field.
		this.wallRunHeight.SetPosition(0, new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z - 0.01f));
		this.wallRunHeight.SetPosition(1, new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z - 0.01f) + Vector3.up * 35f);
		Physics.Linecast(new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z - 0.01f), new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z - 0.01f) + Vector3.up * 35f, out this.result, 8192);
		return this.result.collider != null && this.result.collider.isTrigger && this.result.collider.CompareTag("Wall");
	}

	// Token: 0x06000E82 RID: 3714 RVA: 0x000400C4 File Offset: 0x0003E2C4
	private void InitSpeedChangeValues()
	{
		this.speedRawProgress = 0f;
		this.accelerationStart = this.currentSpeedUp;
		// The target is 1.3 when the runner is above a point 0.5 below its start height, otherwise
		// 1.15, and is then scaled by the board's speed multiplier. For example, 1.15 with a
		// multiplier of 1.2 gives 1.38.
		this.speedUpTargetValue = ((base.transform.position.y - this.wallRunStartPos.y + 0.5f > 0f) ? 1.3f : 1.15f);
		this.speedUpTargetValue *= SkateboardEffectManager.Instance.ActiveSkateboardSettings.SpeedMultiplier;
		this.speedProgress = 0f;
		this.speedUp = false;
	}

	// Token: 0x06000E83 RID: 3715 RVA: 0x00040148 File Offset: 0x0003E348
	private void AccelerateToMovementSpeed(float deltaTime)
	{
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.EndingTransition))
		{
			// During the drop back, speed eases toward 1 and curve progress is left as it was.
			this.currentSpeedUp = Mathf.Lerp(this.currentSpeedUp, 1f, Time.deltaTime * 2f);
			return;
		}
		// Each tick the curve advances speedUpTargetValue / 1.15 / 40, tripled while speedUp is
		// set. With a target of 1.15 that is 1/40, so it finishes in 40 ticks, or about 14 while
		// speeding up.
		this.speedRawProgress += 1f / (40f / (this.speedUpTargetValue / 1.15f)) * (this.speedUp ? 3f : 1f);
		this.speedProgress = LookUpTable.GetValueFromTable(LookUpTable.CurveType.WallRunSpeedOverTime, Mathf.Clamp(this.speedRawProgress, 0f, 1f));
		// Speed blends from accelerationStart toward 2 when speeding up, or toward the target
		// otherwise. That end value is multiplied by ForcedRunMaxMultiplier, and the result by the
		// board multiplier.
		this.currentSpeedUp = Mathf.Lerp(this.accelerationStart, (this.speedUp ? 2f : this.speedUpTargetValue) * BasicRunnerState.ForcedRunMaxMultiplier, this.speedProgress) * SkateboardEffectManager.Instance.ActiveSkateboardSettings.SpeedMultiplier;
		this.currentSpeedChangeDuration = deltaTime * this.currentSpeedUp;
		if (this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
		{
			// The footstep loop plays only while WallRun is set.
			this.PlayFootstepLoop();
		}
	}

	// Token: 0x06000E84 RID: 3716 RVA: 0x00040238 File Offset: 0x0003E438
	private void SpeedUpCheck()
	{
		// At or above the capped target, speed eases back and speedUp clears. Below it, with
		// SpeedUpOverTime on, speed eases toward twice the multiplier and speedUp is set. Outside
		// EndingTransition, AccelerateToMovementSpeed recomputes currentSpeedUp later in the tick,
		// so the speedUp flag is what carries over.
		if (this.currentSpeedUp >= this.speedUpTargetValue * BasicRunnerState.ForcedRunMaxMultiplier * SkateboardEffectManager.Instance.ActiveSkateboardSettings.SpeedMultiplier)
		{
			this.currentSpeedUp = Mathf.Lerp(this.currentSpeedUp, this.speedUpTargetValue * BasicRunnerState.ForcedRunMaxMultiplier, 2f * Time.deltaTime);
			this.speedUp = false;
			return;
		}
		if (base.Settings.SpeedUpOverTime)
		{
			this.currentSpeedUp = Mathf.Lerp(this.currentSpeedUp, 2f * BasicRunnerState.ForcedRunMaxMultiplier, 2f * Time.deltaTime) * SkateboardEffectManager.Instance.ActiveSkateboardSettings.SpeedMultiplier;
			this.speedUp = true;
		}
	}

	// Token: 0x06000E85 RID: 3717 RVA: 0x000402E8 File Offset: 0x0003E4E8
	public override void RecordEvent(sbyte eventIndex)
	{
		base.RecordEvent(eventIndex);
		// The phase is read back from the head of the pool's event history after the base call. It
		// is then stored as both the last recorded and the current phase.
		WallRunState.InternalStatePhase statePhase = (WallRunState.InternalStatePhase)base.pool.EventHistoryPeek.MovementStateFlag;
		this.lastRecordedEvent = statePhase;
		this.currentPhaseFlags = statePhase;
		// Direction is packed into a signed byte as the animator value times 127. For example, 90
		// degrees gives 0.25 * 127 = 31.75, truncated to 31.
		base.pool.RecordEventAtFrame(new BasicPoolEvent(BasicRunnerState.CurrentLane, WallRunState.wallRunID, sbyte.MaxValue, (sbyte)((double)this.animator.GetFloat(WallRunState.wallRunDirectionID) * 127.0), this.previousY, (sbyte)this.currentPhaseFlags, false), base.pool.frameCounter);
	}

	// Token: 0x06000E86 RID: 3718 RVA: 0x00040387 File Offset: 0x0003E587
	public override void PlaybackOnStateEnter()
	{
		// Only the currentPhaseFlags bit is set here; the Flags counters read by
		// CheckMovementStateFlag are unchanged.
		if (!this.CheckMovementStateFlag(WallRunState.InternalStatePhase.WallRun))
		{
			this.currentPhaseFlags |= WallRunState.InternalStatePhase.WallRun;
		}
		this.InitValues();
	}

	// Token: 0x06000E87 RID: 3719 RVA: 0x000403A5 File Offset: 0x0003E5A5
	public override void PlaybackOnStateExit()
	{
		this.lastRecordedEvent = WallRunState.InternalStatePhase.Default;
		this.currentPhaseFlags = WallRunState.InternalStatePhase.Default;
	}

	// Token: 0x06000E88 RID: 3720 RVA: 0x000403B6 File Offset: 0x0003E5B6
	public override void SimulatePlayback(float deltatime)
	{
		base.SimulatePlayback(deltatime);
		// Playback here keeps the animator's direction in step with wallRunDirection.
		this.animator.SetFloat(WallRunState.wallRunDirectionID, this.wallRunDirection / 360f);
	}

	// Token: 0x06000E89 RID: 3721 RVA: 0x000403DC File Offset: 0x0003E5DC
	public override void EnableStatePhaseFlag(sbyte flag)
	{
		// Flags holds one counter per phase, indexed by phase value. It is created on first use
		// with seven entries.
		if (this.Flags == null)
		{
			this.Flags = new sbyte[7];
		}
		sbyte[] flags = this.Flags;
		// Each call adds 1 and the counter saturates at 126: 125 becomes 126 and 126 stays 126, so
		// the mask never wraps a counter back to 0.
		flags[(int)flag] = (sbyte)(flags[(int)flag] + 1 & sbyte.MaxValue);
		if (this.Flags[(int)flag] >= 126)
		{
			this.Flags[(int)flag] = 126;
		}
	}

	// Token: 0x06000E8A RID: 3722 RVA: 0x0004043C File Offset: 0x0003E63C
	public void ClearStatePhaseFlag(WallRunState.InternalStatePhase flag)
	{
		// Sets the counter to 0 without allocating, so Flags must already exist.
		this.Flags[(int)flag] = 0;
	}

	// Token: 0x06000E8B RID: 3723 RVA: 0x0004044B File Offset: 0x0003E64B
	private void ClearAllFlags()
	{
		// Replacing the array resets every phase counter at once.
		this.Flags = new sbyte[7];
	}

	// Token: 0x06000E8C RID: 3724 RVA: 0x0004045B File Offset: 0x0003E65B
	public bool CheckMovementStateFlag(WallRunState.InternalStatePhase flag)
	{
		// A phase counts as set when its counter is positive; a null array reports every phase
		// unset.
		return this.Flags != null && this.Flags[(int)flag] > 0;
	}

	// Token: 0x040010CE RID: 4302
	private Animator animator;

	// Token: 0x040010CF RID: 4303
	private Transform transform;

	// Token: 0x040010D0 RID: 4304
	public static readonly int wallRunID = Animator.StringToHash("WallRun");

	// Token: 0x040010D1 RID: 4305
	public static readonly int wallRunJumpID = Animator.StringToHash("WallRunJump");

	// Token: 0x040010D2 RID: 4306
	public static readonly int wallRunDirectionID = Animator.StringToHash("WallRunDirection");

	// Token: 0x040010D3 RID: 4307
	private float wallRunDirection;

	// Token: 0x040010D4 RID: 4308
	private Vector3 Movement;

	// Token: 0x040010D5 RID: 4309
	private bool warpPosOnWall = true;

	// Token: 0x040010D6 RID: 4310
	private bool warpPosToLane;

	// Token: 0x040010D7 RID: 4311
	private bool wallRunCurveIsPlaying;

	// Token: 0x040010D8 RID: 4312
	private float warpXRawProgress;

	// Token: 0x040010D9 RID: 4313
	private float warpEndXPos;

	// Token: 0x040010DA RID: 4314
	private Vector3 wallRunStartPos;

	// Token: 0x040010DB RID: 4315
	private float runOnWallRawProgress;

	// Token: 0x040010DC RID: 4316
	private float xPosOffset;

	// Token: 0x040010DD RID: 4317
	private float yPosLimitOnWallCeiling = 3.75f;

	// Token: 0x040010DE RID: 4318
	private float currentWallColliderHeight;

	// Token: 0x040010DF RID: 4319
	private float speedRawProgress;

	// Token: 0x040010E0 RID: 4320
	private float accelerationStart;

	// Token: 0x040010E1 RID: 4321
	private float speedUpTargetValue;

	// Token: 0x040010E2 RID: 4322
	private float speedProgress;

	// Token: 0x040010E3 RID: 4323
	private float currentSpeedUp;

	// Token: 0x040010E4 RID: 4324
	private float currentSpeedChangeDuration;

	// Token: 0x040010E5 RID: 4325
	private bool speedUp;

	// Token: 0x040010E6 RID: 4326
	private WallRunState.InternalStatePhase lastRecordedEvent;

	// Token: 0x040010E7 RID: 4327
	private BasicRunnerController.BasicRunnerSettings Settings;

	// Token: 0x040010E8 RID: 4328
	private float previousY;

	// Token: 0x040010E9 RID: 4329
	private WallRunState.InternalStatePhase currentPhaseFlags;

	// Token: 0x040010EA RID: 4330
	private bool roofhit;

	// Token: 0x040010EB RID: 4331
	private bool wallrunDirectHit;

	// Token: 0x020001F2 RID: 498
	[Flags]
	public enum InternalStatePhase : sbyte
	{
		// Token: 0x040010ED RID: 4333
		Default,
		// Token: 0x040010EE RID: 4334
		StartingTransition,
		// Token: 0x040010EF RID: 4335
		WallRun,
		// Token: 0x040010F0 RID: 4336
		EndingTransition,
		// Token: 0x040010F1 RID: 4337
		WallRunDirect,
		// Token: 0x040010F2 RID: 4338
		RoofHit,
		// Token: 0x040010F3 RID: 4339
		MAX
	}
}
