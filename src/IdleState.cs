/*
 * Runner state for standing. Entering records the start position, zeroes the forward speed factor
 * and switches the animator from run to idle. Exiting clears idle again, and playback entry only
 * records the position.
 */
using UnityEngine;

/// <summary>
/// Standing still before the run starts: no forward speed, and swipes are ignored.
/// </summary>
public class IdleState : BasicRunnerState
{
    public IdleState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
        : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        InProgress = true;
        stateEnterPos = Body.position;
        // A runner without a movement controller has no speed factor to reset, so this step is
        // skipped.
        if (movementController != null)
            movementController.speedFactor = 0f;
        if (RunnerAnimator != null)
        {
            RunnerAnimator.SetBool(MovementController.RunId, false);
            RunnerAnimator.SetBool(MovementController.IdleId, true);
        }
    }

    /// <summary>
    /// Nothing changes while idle; the state only ends when the controller switches to another
    /// state.
    /// </summary>
    public override void Tick()
    {
    }

    public override void OnStateExit()
    {
        InProgress = false;
        if (RunnerAnimator != null)
            RunnerAnimator.SetBool(MovementController.IdleId, false);
    }

    public override void PlaybackOnStateEnter()
    {
        stateEnterPos = Body.position;
    }
}
