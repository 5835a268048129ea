using Cinemachine;
using UnityEngine;

public class DeadState : BasicRunnerState
{
    private Animator animator;
    private float deathTimeElapsed = 0;
    private float deathTime;
    private bool popupShowed;

    public DeadState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        LevelController.instance.StopCharacterSoundLooping(Prirarix.Base.AudioEffectLoopingClips.SFX_Roto_Loop, true);

        animator = RunnerAnimator;
        // A negative ID means no death clip is played.
        if (movementController.Settings.animationIDDeath >= 0)
        {
            animator.CrossFadeInFixedTime(movementController.Settings.animationIDDeath, 0.1f);
        }

        deathTimeElapsed = 0.0f;
        // Total wait before the ad or continue step is the death clip length plus the idle delay.
        deathTime = movementController.Settings.animationDeathLength + movementController.Settings.deathIdleDelay;
        LevelController.instance.PlayCollisionSound(true);
    }

    public override void Tick()
    {
        deathTimeElapsed += Time.deltaTime;

        // popupShowed makes this block fire once per death.
        if (deathTimeElapsed > deathTime && popupShowed == false)
        {
            // The continue offer (save me) opens once the death clip and idle delay are over.
            popupShowed = true;
            LevelController.instance.SaveMeStart();
        }
    }

    public override void OnStateExit()
    {
        // If the state is left before the wait ends, the run is not continued.
        if (!popupShowed)
            return;

        popupShowed = false;

        movementController.RunContinued();
    }

    public override void PlaybackOnStateEnter()
    {
        // Marked as shown so the replay never opens the continue offer (save me).
        popupShowed = true;
        RunnerAnimator.CrossFadeInFixedTime(MovementController.DeathId, 0.1f);
    }

    public override void SimulatePlayback(float deltatime)
    {
    }

    public override void PlaybackOnStateExit()
    {
    }
}
