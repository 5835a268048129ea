using UnityEngine;

/// <summary>
/// Running on the ground. The controller moves the runner forward at MovementSpeed times
/// speedFactor; this state brings speedFactor up to 1 along RunAccelerationCurve and turns swipes
/// into lane change, jump and slide.
/// </summary>
public class RunState : BasicRunnerState
{
    private float accelerationProgress = 1f;
    private float accelerationStart;

    public RunState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
        : base(id, movementController, ghost)
    {
    }

    /// <summary>
    /// A run lasts from its first step until the runner stands idle again or dies.
    /// </summary>
    public bool IsRunning => movementController.MovementState != Enums.MOVEMENTSTATE.Idle &&
                             movementController.MovementState != Enums.MOVEMENTSTATE.Dead;

    public override void OnStateEnter()
    {
        InProgress = true;
        stateEnterPos = Body.position;
        if (movementController == null)
            return;
        if (movementController.speedFactor < 1f)
        {
            accelerationStart = movementController.speedFactor;
            accelerationProgress = 0f;
        }
        if (RunnerAnimator != null)
            RunnerAnimator.SetBool(MovementController.RunId, true);
    }

    public override void Tick()
    {
        if (accelerationProgress >= 1f)
            return;
        var settings = RunnerSettings;
        accelerationProgress = settings.RunAccelerationDuration > 0f
            ? Mathf.Clamp01(accelerationProgress + Time.deltaTime / settings.RunAccelerationDuration)
            : 1f;
        movementController.speedFactor = accelerationProgress < 1f
            ? Mathf.Lerp(accelerationStart, 1f, settings.RunAccelerationCurve.Evaluate(accelerationProgress))
            : 1f;
    }

    public override void OnStateExit()
    {
        InProgress = false;
    }

    public override void RequestLaneChange()
    {
        movementController.ChangeMovementState(Enums.MOVEMENTSTATE.LaneChange);
    }

    public override void RequestJump()
    {
        movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Jumping);
    }

    public override void RequestSlide()
    {
        movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Sliding);
    }

    public override void OnRamp(bool value)
    {
        if (value)
            movementController.ChangeMovementState(Enums.MOVEMENTSTATE.RampWalk);
    }

    public override void PlaybackOnStateEnter()
    {
        stateEnterPos = Body.position;
    }
}
