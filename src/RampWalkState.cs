using UnityEngine;

/// <summary>
/// Walking up or down a ramp: the height follows rampDirection as the runner moves forward, and
/// the speed eases to rampEnterTargetSpeedMultiplier along rampEnterDecelerationCurve. Leaving
/// the ramp (OnRamp false) returns to running.
/// </summary>
public class RampWalkState : BasicRunnerState
{
    private float decelerationProgress;
    private float enterSpeedFactor;

    public RampWalkState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
        : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        InProgress = true;
        if (movementController.IsOnRamp)
            return; // back from a lane change, jump or slide on the same ramp: keep its start and speed
        stateEnterPos = Body.position;
        decelerationProgress = 0f;
        enterSpeedFactor = movementController.speedFactor;
        movementController.IsOnRamp = true;
    }

    public override void Tick()
    {
        var settings = RunnerSettings;
        if (decelerationProgress < 1f)
        {
            decelerationProgress = settings.rampEnterDecelerationDuration > 0f
                ? Mathf.Clamp01(decelerationProgress + Time.deltaTime / settings.rampEnterDecelerationDuration)
                : 1f;
            movementController.speedFactor = Mathf.Lerp(enterSpeedFactor,
                enterSpeedFactor * settings.rampEnterTargetSpeedMultiplier,
                settings.rampEnterDecelerationDuration > 0f ? settings.rampEnterDecelerationCurve.Evaluate(decelerationProgress) : 1f);
        }
        FollowRamp(movementController.rampDirection);
    }

    private void FollowRamp(Vector3 rampDirection)
    {
        if (rampDirection.z == 0f)
            return;
        var pos = Body.position;
        pos.y = stateEnterPos.y + (pos.z - stateEnterPos.z) * rampDirection.y / rampDirection.z;
        Body.position = pos;
    }

    public override void OnStateExit()
    {
        InProgress = false;
    }

    public override void OnRamp(bool value)
    {
        if (value)
            return;
        movementController.IsOnRamp = false;
        movementController.RequestStateFinish();
    }

    public override void RequestLaneChange()
    {
        movementController.LaneChangeOnRampInProgress = true;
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
}
