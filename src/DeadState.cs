using Cinemachine;
using UnityEngine;

public class DeadState : BasicRunnerState
{
    private Animator animator;
    private float deathTimeElapsed = 0;
    private float deathTime;
    private bool popupShowed;

    public override void OnStateEnter()
    {
        movementController.sfxRouter.StopSFX(Enums.SFXType.Lift);

        animator = movementController.Animator;
        // A negative ID means no death clip is played.
        if (movementController.Settings.animationIDDeath >= 0)
        {
            animator.CrossFadeInFixedTime(movementController.Settings.animationIDDeath, 0.1f);
        }

        deathTimeElapsed = 0.0f;
        // Total wait before the ad or continue step is the death clip length plus the idle delay.
        deathTime = movementController.Settings.animationDeathLength + movementController.Settings.deathIdleDelay;
        TutorialManager.Instance?.SetPause(true);


        var multiplier = GameManager.Instance.PlayerObstacleMultiplier;
        // A multiplier of 1 maps to DeathStage1, 2 to Stage2, and 3 or more to Stage3. This relies
        // on the three stages being consecutive enum values and on the multiplier being at least
        // 1.
        var index = Mathf.Min(multiplier - 1, 2);
        var sfx = (Enums.SFXType) ((int) Enums.SFXType.DeathStage1 + index);
        movementController.sfxRouter.PlaySFX(sfx);
    }

    public override void Tick()
    {
        deathTimeElapsed += Time.deltaTime;

        // popupShowed makes this block fire once per death.
        if (deathTimeElapsed > deathTime && popupShowed == false)
        {
            if (movementController.Billboard == null)
            {
                popupShowed = true;
                TutorialManager.Instance?.SetPause(false);
            }
            else
            {
                // With a billboard, the ad opens 0.1 s after deathTime.
                float adDelay = 0.1f;
                if (deathTimeElapsed > deathTime + adDelay)
                {
                    popupShowed = true;
                    movementController.Billboard.OpenAd();
                    TutorialManager.Instance?.SetPause(false);
                }
            }
        }
    }

    public override void OnStateExit()
    {
        TutorialManager.Instance?.SetPause(false);

        // If the state is left before the wait ends, RetryLogic is skipped.
        if (!popupShowed)
            return;

        popupShowed = false;

        GameManager.Instance.RetryLogic();
    }

    public override void PlaybackOnStateEnter()
    {
        // Marked as shown so the replay never reaches the ad logic.
        popupShowed = true;
        ghostController.PlaybackAnimator.CrossFadeInFixedTime(Enums.AnimIDs.Death, 0.1f);
    }

    public override void SimulatePlayback(float deltatime)
    {
    }

    public override void PlaybackOnStateExit()
    {
    }
}
