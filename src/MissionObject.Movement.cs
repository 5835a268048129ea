/*
 * Each frame this places the object ahead of the player on z and eases its height toward the
 * ground target; once the player's z catches up, it calls ObjectReached. The slide, jump and
 * lane-change MEC coroutines hold an in-progress flag while they run. Slide and jump last their
 * distance divided by speed, so a faster object finishes them sooner.
 */
using System.Collections.Generic;
using MEC;
using UnityEngine;

// The movement half of MissionObject: it keeps ahead of the player, drops to the ground, and slides, jumps and changes lane with the runner settings.
public partial class MissionObject
{
	public enum EventType
	{
		COLLIDED,
	}

	private void CheckMissionObject()
	{
		// The target is built from the player's z, so nothing runs without a player or after the
		// object is reached.
		if (this.isReached || this.player == null)
		{
			return;
		}
		this.CalcPosition();
		float ahead = this.useDistFromPlayer ? this.distFromPlayer : this.fixedDistanceMod;
		this.targetPos = new Vector3(this.targetLaneX, this.groundPosY + this.heightModifier + this.heightModifierFromRaycast, this.player.position.z + ahead + this.endingDistModifier);
		Vector3 pos = this.myTransform.position;
		this.Movement = this.targetPos - pos;
		// Only forward steps count, so a target behind the object adds zero.
		this.totalDistanceRan += Mathf.Max(0f, this.Movement.z);
		pos.z = this.targetPos.z;
		// Height moves at most fallingSpeed*deltaTime per frame, e.g. 10 at 0.02 s gives 0.2
		// units.
		pos.y = Mathf.MoveTowards(pos.y, this.targetPos.y, this.fallingSpeed * Time.deltaTime);
		this.myTransform.position = pos;
		// An equal z already counts as reached.
		if (this.player.position.z >= pos.z)
		{
			this.ObjectReached();
		}
	}

	private IEnumerator<float> PerformSlide()
	{
		this.SlideInProgress = true;
		this.ActiveCollider = this.SlideCollider;
		if (this.animator != null)
		{
			this.animator.SetFloat("v", -1f);
		}
		// E.g. SlideDistance 10 at speed 20 gives 0.5 s; the 0.01 floor avoids dividing by zero or
		// a negative speed.
		yield return Timing.WaitForSeconds(this.settings.SlideDistance / Mathf.Max(this.speed, 0.01f));
		if (this.animator != null)
		{
			this.animator.SetFloat("v", 0f);
		}
		this.ActiveCollider = this.StandCollider;
		this.SlideInProgress = false;
	}

	private IEnumerator<float> PerformJump()
	{
		this.JumpInProgress = true;
		if (this.animator != null)
		{
			this.animator.SetFloat("v", 1f);
		}
		float duration = this.settings.JumpDistance / Mathf.Max(this.speed, 0.01f);
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			// Only prop is lifted, so the object's own track position is unaffected.
			this.prop.localPosition = Vector3.up * (this.settings.JumpCurve.Evaluate(t / duration) * this.settings.JumpHeight);
			yield return Timing.WaitForOneFrame;
		}
		// The last curve sample comes before t reaches duration, so prop is reset here.
		this.prop.localPosition = Vector3.zero;
		if (this.animator != null)
		{
			this.animator.SetFloat("v", 0f);
		}
		this.JumpInProgress = false;
	}

	private IEnumerator<float> PerformLaneChange(Enums.LANE lane)
	{
		this.LaneChangeInProgress = true;
		this.currentLane = lane;
		float startX = this.myTransform.position.x;
		// This also changes CheckMissionObject's target, but that method writes only z and y, so x
		// moves only through this loop.
		this.targetLaneX = (float)lane * LevelController.LaneWidth;
		float duration = this.settings.LaneChangeDuration;
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			Vector3 pos = this.myTransform.position;
			// LerpUnclamped lets a curve that goes past 1 carry x beyond the lane for a while.
			pos.x = Mathf.LerpUnclamped(startX, this.targetLaneX, this.settings.LaneChangeMovementCurve.Evaluate(t / duration));
			this.myTransform.position = pos;
			yield return Timing.WaitForOneFrame;
		}
		// The last sample comes before t reaches 1, so x is set to the exact lane.
		Vector3 end = this.myTransform.position;
		end.x = this.targetLaneX;
		this.myTransform.position = end;
		this.LaneChangeInProgress = false;
	}
}
