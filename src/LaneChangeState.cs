/*
 * Runs one sideways move as a state. StartLaneChange fixes the start and end x; for a controlled
 * runner it also moves RequestedLane into CurrentLane and flags the change. Step advances progress
 * over LaneChangeDuration, driven by Tick in live play or by SimulatePlayback for ghosts.
 * LaneChangeFinished clears the flags, then starts a pending jump or slide, or else asks the
 * controller to finish the state. A runner without a movement controller reads its target lane
 * from ghostController and only moves its body.
 */
using UnityEngine;

/// <summary>
/// Moves the runner sideways from its x to the x of the requested lane along
/// LaneChangeMovementCurve in LaneChangeDuration seconds. A new swipe turns the move from where
/// it is; a jump or slide asked for meanwhile starts when the runner reaches the lane.
/// </summary>
public class LaneChangeState : BasicRunnerState
{
    /// <summary>
    /// Fraction of the move done, from 0 to 1; every StartLaneChange resets it to 0.
    /// </summary>
    private float progress;
    private float startX;
    private float endX;

    public LaneChangeState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
        : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        stateEnterPos = Body.position;
        StartLaneChange();
    }

    private void StartLaneChange()
    {
        InProgress = true;
        progress = 0f;
        // The move starts from the current x, not the old lane's x, so a swipe in mid-move turns
        // from where the runner is. For example, a runner at x 0.6 heading for 2 that turns toward
        // -2 starts its new move at 0.6.
        startX = Body.position.x;
        if (movementController == null)
        {
            endX = LaneX(ghostController.currentLane);
            return;
        }
        // Clears the bool for the old direction before the direction is recomputed, so a reversed
        // swipe does not leave both the left and right bools set.
        SetLaneAnimation(false);
        movementController.PreviousLane = movementController.CurrentLane;
        movementController.CurrentLane = movementController.RequestedLane;
        endX = LaneX(movementController.CurrentLane);
        // Gives -1 for a move left and +1 for a move right. When endX equals startX it also gives
        // +1, because Mathf.Sign(0) is 1.
        movementController.laneChangeDirection = Mathf.Sign(endX - startX);
        movementController.LaneChangeInProgress = true;
        SetLaneAnimation(true);
    }

    private void SetLaneAnimation(bool value)
    {
        // Only called after movementController was checked to be non-null, because the bool is
        // chosen from its laneChangeDirection.
        if (RunnerAnimator == null)
            return;
        RunnerAnimator.SetBool(movementController.laneChangeDirection < 0f
            ? MovementController.ChangeLaneLeftId
            : MovementController.ChangeLaneRightId, value);
    }

    public override void Tick()
    {
        Step(Time.deltaTime);
    }

    public override void SimulatePlayback(float deltatime)
    {
        Step(deltatime);
    }

    private void Step(float deltaTime)
    {
        if (!InProgress)
            return;
        var settings = RunnerSettings;
        // A zero or negative duration completes the move in one step. Example: with a duration of
        // 0.25 s and a deltaTime of 0.05, progress rises by 0.2 per step, so five steps reach 1.
        progress = settings.LaneChangeDuration > 0f
            ? Mathf.Clamp01(progress + deltaTime / settings.LaneChangeDuration)
            : 1f;
        var pos = Body.position;
        // LerpUnclamped lets the curve go past the two ends. At progress 1, x is set to exactly
        // endX, so the curve's final value leaves no offset.
        pos.x = progress < 1f ? Mathf.LerpUnclamped(startX, endX, settings.LaneChangeMovementCurve.Evaluate(progress)) : endX;
        Body.position = pos;
        if (progress >= 1f)
            LaneChangeFinished();
    }

    private void LaneChangeFinished()
    {
        InProgress = false;
        if (movementController == null)
            return;
        movementController.LaneChangeInProgress = false;
        movementController.LaneChangeOnRampInProgress = false;
        SetLaneAnimation(false);
        // A jump comes before a slide when both were requested during the move.
        if (movementController.JumpRequestPending)
        {
            movementController.JumpRequestPending = false;
            movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Jumping);
        }
        else if (movementController.SlideRequestPending)
        {
            movementController.SlideRequestPending = false;
            movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Sliding);
        }
        else
            movementController.RequestStateFinish();
    }

    public override void OnStateExit()
    {
        // Leaving in mid-move still clears the controller's flag and the lane animation, which
        // LaneChangeFinished would otherwise have done.
        if (InProgress && movementController != null)
        {
            movementController.LaneChangeInProgress = false;
            SetLaneAnimation(false);
        }
        InProgress = false;
    }

    public override void RequestLaneChange()
    {
        StartLaneChange();
    }

    public override void RequestJump()
    {
        movementController.JumpRequestPending = true;
    }

    public override void RequestSlide()
    {
        movementController.SlideRequestPending = true;
    }

    public override void PlaybackOnStateEnter()
    {
        stateEnterPos = Body.position;
        StartLaneChange();
    }

    /// <summary>
    /// Playback exit only stops the stepping; it leaves the controller's flags alone.
    /// </summary>
    public override void PlaybackOnStateExit()
    {
        InProgress = false;
    }
}
