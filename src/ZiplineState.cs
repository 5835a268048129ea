/*
 * Moves the runner along a zipline whose endpoints come from the runner settings. OnStateEnter
 * sends a zipline warp to each hand's HandHook, starts the in-air animation and resets the timers.
 * Tick advances timeElapsed, eases a vertical offset away over the first 0.5, pulls the endpoints
 * onto the settings' values, and places the runner on the line at the zipline marker's x. When
 * timeElapsed passes 0.5, Tick starts ExitRoutine once; it requests state 0, marks the MAX phase
 * and throws the hanger back through MEC. The playback methods rebuild position and flags from
 * cloned flags and the same timing step.
 */
using System;
using System.Collections;
using MEC;
using MoreMountains.NiceVibrations;
using UnityEngine;

// Token: 0x020001F3 RID: 499
public class ZiplineState : BasicRunnerState
{
	// Token: 0x06000E90 RID: 3728 RVA: 0x000405EC File Offset: 0x0003E7EC
	public override void OnStateEnter()
	{
		// Both hands get the same endpoints and fly time but different end offsets: 0.5 along x
		// for the left, -0.5 along z for the right. Each hanger's return routine has an exit wait
		// of 0.
		GameHandler.Instance.LeftHand.GetComponentInChildren<HandHook>().WarpHit(new HandHook.WarpHitData
		{
			type = WarpType.Zipline,
			warpStartPosition = this.ziplineStartPos,
			warpEndPosition = this.ziplineEndPos,
			hangerFlyTime = 1.5f,
			hangerEndPosOffset = new Vector3(0.5f, 0f, 0f),
			hangerReturnRoutine = this.ExitRoutine(GameHandler.Instance.LeftHand, 0.5f, 0f)
		});
		GameHandler.Instance.RightHand.GetComponentInChildren<HandHook>().WarpHit(new HandHook.WarpHitData
		{
			type = WarpType.Zipline,
			warpStartPosition = this.ziplineStartPos,
			warpEndPosition = this.ziplineEndPos,
			hangerFlyTime = 1.5f,
			hangerEndPosOffset = new Vector3(0f, 0f, -0.5f),
			hangerReturnRoutine = this.ExitRoutine(GameHandler.Instance.RightHand, 0.5f, 0f)
		});
		// settings is cached here and read by Tick, SimulatePlayback and ExitRoutine.
		this.settings = base.runner.controller.RunnerSettings;
		this.animator.enabled = true;
		this.animator.SetBool(ZiplineState.ZiplineID, true);
		// The direction ignores z, since it is normalised in the x-y plane.
		this.direction = Vector3.Normalize(new Vector3(this.ziplineEndPos.x - this.ziplineStartPos.x, this.ziplineEndPos.y - this.ziplineStartPos.y, 0f));
		this.animator.Play(Animator.StringToHash("Zipline_InAir"), 2, 0f);
		// Updating the animator by 2 seconds at once applies the just-played clip before the first
		// tick.
		this.animator.Update(2f);
		this.timeElapsed = 0f;
		// A null exitRoutine lets Tick start ExitRoutine for this ride.
		this.exitRoutine = null;
		this.currentPhaseFlags = ZiplineState.InternalStatePhase.Default;
		this.ClearAllFlags();
	}

	// Token: 0x06000E91 RID: 3729 RVA: 0x0004079C File Offset: 0x0003E99C
	public override void Tick()
	{
		// Held direction and edge inputs are cleared every tick, so lateral input has no effect on
		// the zipline.
		BasicRunnerState.CancelGhostBufferClear = false;
		BasicRunnerState.HoldingForwardLaneChange = false;
		BasicRunnerState.HoldingBackwardLaneChange = false;
		BasicRunnerState.HoldingLeft = false;
		BasicRunnerState.HoldingRight = false;
		BasicRunnerState.HoldingLeftEdge = false;
		BasicRunnerState.HoldingRightEdge = false;
		// The step is targetOffset.y / TargetFrameRate * speed / 60. At 60 fps, offset 1 and
		// speed 60, that is 1/60 per tick. The step does not depend on the easing offset.
		this.timeElapsed += 1f / ((float)BasicRunnerController.TargetFrameRate / this.targetOffset.y) * (BasicRunnerState.XMovementSpeed / 60f);
		// Past 1, the in-air clip is replayed every tick at normalised time timeElapsed - 0.002.
		if (this.timeElapsed > 1f)
		{
			this.animator.Play(Animator.StringToHash("Zipline_InAir"), 2, this.timeElapsed - 0.002f);
		}
		// ExitRoutine's burst timer counts down by this step.
		BasicRunnerState.AnimationTimeStep = Mathf.Abs(Time.timeScale * Time.fixedDeltaTime);
		// While imprisoned, progress resets and the runner is pulled back toward the start point,
		// skipping the rest of the tick.
		if (base.abilities.imprisoned)
		{
			this.timeElapsed = 0f;
			base.transform.position = Vector3.Lerp(base.transform.position, this.ziplineStartPos, Time.fixedDeltaTime * BasicRunnerState.XMovementSpeed / 2.5f);
			return;
		}
		// The (0, 1, 0) offset shrinks linearly to zero as timeElapsed goes from 0 to 0.5; at 0.25
		// it is (0, 0.5, 0).
		this.currentOffset = Vector3.Lerp(this.targetOffset, Vector3.zero, Mathf.Min(this.timeElapsed, 0.5f) / 0.5f);
		if (this.timeElapsed <= 0.5f)
		{
			// For the first 0.5 the endpoints glide toward the settings' values with a 0.25 second
			// smooth time, carrying velocity between ticks. After that they are copied directly.
			this.ziplineStartPos = Vector3.SmoothDamp(this.ziplineStartPos, this.settings.ZiplineStart, ref this.zipStartVelocity, 0.25f);
			this.ziplineEndPos = Vector3.SmoothDamp(this.ziplineEndPos, this.settings.ZiplineEnd, ref this.zipEndVelocity, 0.25f);
		}
		else
		{
			this.ziplineStartPos = this.settings.ZiplineStart;
			this.ziplineEndPos = this.settings.ZiplineEnd;
		}
		// A non-zero overrideZorigin replaces the lane point as the z origin.
		this.ghostPositionOnZiplineCenter = ((this.overrideZorigin == 0f) ? BasicPoolController.Instance.laneChangePoints.Elements[BasicRunnerState.CurrentLane].x : this.overrideZorigin);
		Vector3 ghostPositionOnZipline = this.GetGhostPositionOnZipline(new Vector3(this.settings.ZiplineMarkerTransform.position.x, 0f, this.ghostPositionOnZiplineCenter));
		// previousY interpolates the endpoint heights by z / 30, which Mathf.Lerp clamps to 0..1.
		this.previousY = Mathf.Lerp(this.ziplineStartPos.y, this.ziplineEndPos.y, ghostPositionOnZipline.z / 30f);
		base.transform.position = ghostPositionOnZipline + this.currentOffset;
		// The exit wait is shortened by how far past 0.5 this check first lands; for example,
		// timeElapsed 0.52 gives a 0.98 second wait.
		if (this.timeElapsed > 0.5f && this.exitRoutine == null)
		{
			this.exitRoutine = base.StartCoroutine(this.ExitRoutine(this.settings.ZiplineMarkerTransform, 0.5f, 1f - (this.timeElapsed - 0.5f)));
		}
	}

	// Token: 0x06000E92 RID: 3730 RVA: 0x0004046B File Offset: 0x0003E66B
	public override void RequestSlide()
	{
		// A slide ends the ride at once.
		this.RequestStateFinish();
	}

	// Token: 0x06000E93 RID: 3731 RVA: 0x00040A2C File Offset: 0x0003EC2C
	public override void OnStateExit()
	{
		this.animator.SetBool(ZiplineState.ZiplineID, false);
		this.direction = Vector3.zero;
		if (this.hangerThrowRoutine.IsRunning)
		{
			Timing.KillCoroutines(this.hangerThrowRoutine);
		}
		// The lane points are rebuilt and ForcedState is set to -1 on every exit.
		BasicPoolController.Instance.laneChangePoints.RegenerateList();
		BasicRunnerState.ForcedState = -1;
	}

	// Token: 0x06000E94 RID: 3732 RVA: 0x00040A88 File Offset: 0x0003EC88
	private IEnumerator ExitRoutine(Transform hanger, float hangerFlyTime, float exitTime)
	{
		// One fixed update passes before the exitTime wait, so the state request never lands in
		// the tick that started the routine.
		yield return new WaitForFixedUpdate();
		yield return new WaitForSeconds(exitTime);
		// After requesting state 0, MAX is left as the only set phase, which PlaybackOnStateEnter
		// checks for.
		base.pool.PoolRequestState(base.pool.States[0]);
		this.ClearAllFlags();
		this.EnableStatePhaseFlag((sbyte)ZiplineState.InternalStatePhase.MAX);
		float burstTimer = 0.3f;
		Timing.RunCoroutine(this.animator.ResetTriggerOnFinished(ZiplineState.ZiplineID));
		// Over 0.3 seconds of AnimationTimeStep the hanger moves from its local origin to (-1.575,
		// 1, 2) and turns to (120, 120, 0); at 0.15 it is halfway.
		while (burstTimer > 0f)
		{
			yield return null;
			burstTimer -= BasicRunnerState.AnimationTimeStep;
			float ratio = Mathf.Clamp01(1f - burstTimer / 0.3f);
			hanger.localPosition = Vector3.Lerp(Vector3.zero, Vector3.up * 1f + Vector3.back * -2f + Vector3.right * -1.575f, ratio);
			hanger.localEulerAngles = Vector3.Lerp(Vector3.zero, new Vector3(120f, 120f, 0f), ratio);
		}
		HandHook hook = this.settings.ZiplineMarkerHand.GetComponent<HandHook>();
		// The hook return is kept in hangerThrowRoutine so OnStateExit can kill it.
		this.hangerThrowRoutine = Timing.RunCoroutine(hook.HookReturn(hanger, hangerFlyTime, new Vector3(0f, 0.1f, 0.05f), 1f));
		AndroidHapticManager.Instance.ChoreographerPlay(33);
		yield break;
	}

	// Token: 0x06000E95 RID: 3733 RVA: 0x00040AAE File Offset: 0x0003ECAE
	public override void PlaybackOnStateEnter()
	{
		// Flags are restored from a copy of cloneFlags, so this state never writes into cloneFlags
		// itself. If MAX is among them, MAX is kept as the only set phase.
		this.Flags = (sbyte[])this.cloneFlags.Clone();
		if (this.CheckMovementStateFlag(ZiplineState.InternalStatePhase.MAX))
		{
			this.ClearAllFlags();
			this.EnableStatePhaseFlag((sbyte)ZiplineState.InternalStatePhase.MAX);
		}
	}

	// Token: 0x06000E96 RID: 3734 RVA: 0x000404A3 File Offset: 0x0003E6A3
	public override void PlaybackOnStateExit()
	{
	}

	// Token: 0x06000E97 RID: 3735 RVA: 0x00040AEC File Offset: 0x0003ECEC
	public override void SimulatePlayback(float deltatime)
	{
		base.SimulatePlayback(deltatime);
		// This is the same step as Tick, scaled by deltatime instead of once per call.
		this.timeElapsed += deltatime / ((float)BasicRunnerController.TargetFrameRate / this.targetOffset.y) * (BasicRunnerState.XMovementSpeed / 60f);
		Vector3 offset = Vector3.zero;
		Vector3 nudge = new Vector3(0f, 0f, 0.0003f);
		// Before 0.5 the easing offset applies, shifted by -0.0003 in z; after 0.5 only a +0.0003
		// z shift remains.
		if (this.timeElapsed <= 0.5f)
		{
			offset = Vector3.Lerp(this.targetOffset, Vector3.zero, Mathf.Min(this.timeElapsed, 0.5f) / 0.5f);
			offset -= nudge;
		}
		else
		{
			offset = Vector3.zero;
			offset += nudge;
		}
		Vector3 ghostPositionOnZipline = this.GetGhostPositionOnZipline(new Vector3(this.settings.ZiplineMarkerTransform.position.x, 0f, this.ghostPositionOnZiplineCenter));
		float y = Mathf.Lerp(this.ziplineStartPos.y, this.ziplineEndPos.y, ghostPositionOnZipline.z / 30f);
		// When the Default counter is not set, the offset is dropped and the flags are reset. A
		// reset leaves Default at 0, so later calls drop the offset too until Default is enabled.
		if (!this.CheckMovementStateFlag(ZiplineState.InternalStatePhase.Default))
		{
			offset = Vector3.zero;
			this.ClearAllFlags();
		}
		// This moves the pooled transform, not this state's own transform.
		this.pool.pooledTransform.position = new Vector3(ghostPositionOnZipline.x, y, ghostPositionOnZipline.z) + offset;
		this.animator.Play(Animator.StringToHash("Zipline_InAir"), 2, this.timeElapsed - 0.002f);
	}

	// Token: 0x06000E98 RID: 3736 RVA: 0x00040C62 File Offset: 0x0003EE62
	public override void EnableStatePhaseFlag(sbyte flag)
	{
		if (this.Flags == null)
		{
			// Two entries, one for each phase, Default and MAX.
			this.Flags = new sbyte[2];
		}
		sbyte[] flags = this.Flags;
		// The counter saturates at 126, the same as in the wall-run state.
		flags[(int)flag] = (sbyte)(flags[(int)flag] + 1 & sbyte.MaxValue);
		if (this.Flags[(int)flag] >= 126)
		{
			this.Flags[(int)flag] = 126;
		}
	}

	// Token: 0x06000E99 RID: 3737 RVA: 0x00040CC2 File Offset: 0x0003EEC2
	public void ClearStatePhaseFlag(ZiplineState.InternalStatePhase flag)
	{
		// Returns early when ContainsFlag rejects this index.
		if (!this.ContainsFlag(this.Flags, (int)flag))
		{
			return;
		}
		this.Flags[(int)flag] = 0;
	}

	// Token: 0x06000E9A RID: 3738 RVA: 0x00040333 File Offset: 0x0003E533
	private void ClearAllFlags()
	{
		this.Flags = new sbyte[2];
	}

	// Token: 0x06000E9B RID: 3739 RVA: 0x00040CD9 File Offset: 0x0003EED9
	public bool CheckMovementStateFlag(ZiplineState.InternalStatePhase flag)
	{
		// A phase is set when its counter is positive; a null array means no phase is set.
		return this.Flags != null && this.Flags[(int)flag] > 0;
	}

	// Token: 0x06000E9C RID: 3740 RVA: 0x00040CF0 File Offset: 0x0003EEF0
	private Vector3 GetGhostPositionOnZipline(Vector3 origin)
	{
		// Places a point on the line by its x. The fraction (origin.x - start.x) / |end.x -
		// start.x| is scaled along the line's x-y length. For example, start (0, 10, 0), end (30,
		// 0, 0) and origin.x 15 give a length of 31.62 and the midpoint (15, 5, 0) when the
		// endpoints share z; origin.z is then added.
		float height = this.ziplineEndPos.y - this.ziplineStartPos.y;
		float width = Mathf.Abs(this.ziplineEndPos.x - this.ziplineStartPos.x);
		float run = width;
		float length = Mathf.Sqrt(width * width + height * height);
		Vector3 step = Vector3.Normalize(this.ziplineEndPos - this.ziplineStartPos) * (origin.x - this.ziplineStartPos.x) / run;
		Vector3 position = this.ziplineStartPos + step * length;
		position.z += origin.z;
		return position;
	}

	// Token: 0x040010F4 RID: 4340
	public static readonly int ZiplineID = Animator.StringToHash("Zipline");

	// Token: 0x040010F5 RID: 4341
	private Animator animator;

	// Token: 0x040010F6 RID: 4342
	private Vector3 currentOffset;

	// Token: 0x040010F7 RID: 4343
	private float timeElapsed;

	// Token: 0x040010F8 RID: 4344
	private readonly Vector3 targetOffset = new Vector3(0f, 1f, 0f);

	// Token: 0x040010F9 RID: 4345
	private Coroutine exitRoutine;

	// Token: 0x040010FA RID: 4346
	private BasicRunnerController.BasicRunnerSettings settings;

	// Token: 0x040010FB RID: 4347
	private CoroutineHandle hangerThrowRoutine;

	// Token: 0x040010FC RID: 4348
	private Vector3 ziplineStartPos;

	// Token: 0x040010FD RID: 4349
	private Vector3 ziplineEndPos;

	// Token: 0x040010FE RID: 4350
	private Vector3 direction;

	/// <summary>
	/// Velocity carried between SmoothDamp calls for the start point.
	/// </summary>
	private Vector3 zipStartVelocity;

	/// <summary>
	/// Velocity carried between SmoothDamp calls for the end point.
	/// </summary>
	private Vector3 zipEndVelocity;

	/// <summary>
	/// The z origin chosen in Tick and reused by SimulatePlayback.
	/// </summary>
	private float ghostPositionOnZiplineCenter;

	// Token: 0x040010FF RID: 4351
	private ZiplineState.InternalStatePhase currentPhaseFlags;

	// Token: 0x020001F4 RID: 500
	[Flags]
	public enum InternalStatePhase : sbyte
	{
		// Token: 0x04001101 RID: 4353
		Default,
		// Token: 0x04001102 RID: 4354
		MAX
	}
}
