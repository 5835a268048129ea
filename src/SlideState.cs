/*
 * Runner state used both in live play and in ghost playback. OnStateEnter records where the slide
 * began and sets the animator's slide flag; Tick and SimulatePlayback share one distance check
 * that asks the movement controller to finish the state, and OnStateExit undoes what entering
 * changed. Jump and lane-change requests switch state at once, while a new slide request restarts
 * the distance count. The playback enter and exit methods track progress only and leave colliders
 * and the animator alone.
 */
using UnityEngine;

/// <summary>
/// Sliding under obstacles: the stand collider is swapped for the low SlideCollider until the
/// runner has moved SlideDistance forward.
/// </summary>
public class SlideState : BasicRunnerState
{
    private float slideStartZ;

    public SlideState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
        : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        InProgress = true;
        stateEnterPos = Body.position;
        slideStartZ = Body.position.z;
        movementController.SlideCollider.enabled = true;
        movementController.StandCollider.enabled = false;
        movementController.SetActiveCollider(movementController.SlideCollider);
        if (RunnerAnimator != null)
            RunnerAnimator.SetBool(MovementController.SlideId, true);
    }

    public override void Tick()
    {
        Step();
    }

    public override void SimulatePlayback(float deltatime)
    {
        Step();
    }

    private void Step()
    {
        // Example: a slide begun at z 10 with SlideDistance 5 finishes once z reaches 15; clearing
        // InProgress keeps later steps from requesting the finish again.
        if (InProgress && Body.position.z - slideStartZ >= RunnerSettings.SlideDistance)
        {
            InProgress = false;
            if (movementController != null)
                movementController.RequestStateFinish();
        }
    }

    public override void OnStateExit()
    {
        InProgress = false;
        movementController.StandCollider.enabled = true;
        movementController.SlideCollider.enabled = false;
        movementController.SetActiveCollider(movementController.StandCollider);
        if (RunnerAnimator != null)
            RunnerAnimator.SetBool(MovementController.SlideId, false);
    }

    public override void RequestSlide()
    {
        // Sliding again mid-slide moves the start to the current z, so the slide lasts a full
        // SlideDistance from here.
        slideStartZ = Body.position.z;
    }

    public override void RequestJump()
    {
        movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Jumping);
    }

    public override void RequestLaneChange()
    {
        movementController.ChangeMovementState(Enums.MOVEMENTSTATE.LaneChange);
    }

    public override void PlaybackOnStateEnter()
    {
        InProgress = true;
        stateEnterPos = Body.position;
        slideStartZ = Body.position.z;
    }

    public override void PlaybackOnStateExit()
    {
        InProgress = false;
    }
}
