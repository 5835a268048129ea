/*
 * Moves a runner through a timed bounce landing. On entry it caches settings, cross-fades to the
 * bounce animation and pauses the audio listener. Each Tick then advances a progress timer and
 * moves the transform sideways toward the requested lane, plus a vertical offset shaped by that
 * timer. Either a live movement controller or a ghost controller can drive it, and the Playback
 * methods and SimulatePlayback repeat the ghost path. The state ends itself after 1.055 seconds,
 * or from 0.755 seconds on a jump or slide request, by asking the live controller to finish the
 * state.
 */
using Cinemachine;
using UnityEngine;

public class BounceLandState : BasicRunnerState
{
    private Animator animator;
    private BasicRunnerController.BasicRunnerSettings Settings;

    public override bool InProgress { get; protected set; }
    public static readonly int liftBounceID = Animator.StringToHash("konsta_bounce");
    /// <summary>
    /// Seconds since entry; every timing threshold below is compared against this value, so both
    /// entry methods reset it.
    /// </summary>
    private float bounceLandProgress = 0;
    private float bounceHitAnimLength;

    /// <summary>
    /// Per-frame displacement, rebuilt from scratch on each Tick before any vertical offset is
    /// added.
    /// </summary>
    private Vector3 Movement = Vector3.zero;

    public BounceLandState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

    public override void OnStateEnter()
    {
        if (movementController != null)
            movementController.StopSlide();

        bounceLandProgress = 0;

        if (movementController != null)
        {
            Settings = movementController.Settings;
            animator = RunnerAnimator;
            animator.CrossFadeInFixedTime(liftBounceID, 0.05f);
            // The looping sound is started only for the live controller, and OnStateExit stops it
            // under the same condition.
            LevelController.instance.PlayCharacterSoundLooping(Prirarix.Base.AudioEffectLoopingClips.SFX_Roto_Loop, true);
        }
        else if (ghostController != null)
        {
            Settings = ghostController.Settings;
            animator = RunnerAnimator;
            animator.CrossFadeInFixedTime(liftBounceID, 0.05f);
        }
        else
        {
            Debug.LogWarning("Both controllers are null! WTF");
        }
        
        InProgress = true;

        // Pauses all listener audio while the state is active; both exit methods restore it.
        AudioListener.pause = true;
    }

    public override void Tick()
    {
        bounceLandProgress += Time.deltaTime;

        // CurrentLane is taken modulo 100 first, e.g. requested 2 and current 103 gives 2 - 3 =
        // -1, so the push is 8 * dash to the left.
        if (movementController != null)
            Movement = movementController.transform.right *
                       (Mathf.Sign(movementController.RequestedLane 
                                   - (movementController.CurrentLane % 100)) * 8 
                                   * movementController.recordedDash);
        else
        {
            Movement = ghostController.transform.right *
                       (Mathf.Sign(ghostController.requestedLane 
                                   - (ghostController.currentLane % 100)) * 8 
                                   * ghostController.mulDash);
        }

        if (bounceLandProgress >= Settings.LiftDetectCollapsAnimPreset.x &&
            bounceLandProgress <= Settings.LiftDetectCollapsAnimPreset.y)
        {
            Vector3 offset = Vector3.down;

            float minOffsetMag = Settings.liftCollideYOffsetMinima;
            float maxOffsetMag = Settings.liftCollideYOffsetMaxima;
            float thresholdOffsetMag = Settings.liftCollideYOffsetThreshold;

            // InverseLerp clamps to 0..1, so mt stays in that range even when progress falls
            // outside min..max.
            float mt = Mathf.InverseLerp(minOffsetMag, maxOffsetMag, bounceLandProgress);

            // mt is compared against the threshold setting: below it the height blends from min to
            // threshold, otherwise from threshold to magnitude.
            if (mt < thresholdOffsetMag)
                offset.y = Mathf.Lerp(minOffsetMag, thresholdOffsetMag, mt);
            else
                offset.y = Mathf.Lerp(thresholdOffsetMag,
                    Settings.liftCollideYOffsetMagnitude, mt);

            // Scaling by mt squared makes the offset grow quadratically. The offset's x and z are
            // zero because its y was overwritten above.
            offset = offset * (mt * mt);


            Movement += offset;
        }
        else if (bounceLandProgress < Settings.LiftDetectCollapsAnimPreset.x)
        {
            Vector3 offset = Vector3.zero;
            offset.y = 10;
            // Upward push of 10 * ((p - 0.16) * 12 - 0.75)^2. At p = 0 this is about 71.3, it
            // falls to zero at p = 0.2225, and it rises again until the window starts.
            offset = offset * (Mathf.Pow(((bounceLandProgress - 0.160f) * 12) - 0.750f, 2));

            Movement += offset;
        }

        if (Movement.sqrMagnitude > 0 && movementController != null)
        {
            // Movement is expressed per 60 Hz frame. At deltaTime 1/30 the factor is 2, so the
            // speed does not depend on the frame rate.
            movementController.transform.position += Movement * (Time.deltaTime * 60);
        }
        else if (Movement.sqrMagnitude > 0 && ghostController != null)
        {
            ghostController.transform.position += Movement * (Time.deltaTime * 60);
        }
        

        // After the collapse window only the sideways push remains until this cutoff.
        if (bounceLandProgress >= 1.055f)
        {
            EndLanding();
        }
    }

    public override void RequestSlide()
    {
        // Slide requests before 0.755 seconds are ignored.
        if (bounceLandProgress >= 0.755f)
        {
            EndLanding();
            movementController.RequestSlide();
        }
    }

    /// <summary>
    /// Lane changes are ignored for the whole bounce.
    /// </summary>
    public override void RequestLaneChange()
    {
    }

    public override void OnStateExit()
    {
        if (movementController != null)
        {
            LevelController.instance.StopCharacterSoundLooping(Prirarix.Base.AudioEffectLoopingClips.SFX_Roto_Loop, true);
        }
        else
        {
        }
        
        InProgress = false;
        AudioListener.pause = false;
    }

    public override void RequestJump()
    {
        if (bounceLandProgress >= 0.755f)
        {
            EndLanding();
            movementController.Jump(0f);
        }
    }

    /// <summary>
    /// Only the live controller is asked to finish the state, and not while it is Dead, so a ghost
    /// never leaves this state through this method.
    /// </summary>
    private void EndLanding()
    {

        if (movementController != null)
        {
            if(movementController.MovementState != Enums.MOVEMENTSTATE.Dead)
                movementController.RequestStateFinish();
        }
    }

    public override void PlaybackOnStateEnter()
    {
        AudioListener.pause = true;
        Settings = ghostController.Settings;
        animator = RunnerAnimator;
        animator.CrossFadeInFixedTime(liftBounceID, 0.05f);
        InProgress = true;
        bounceLandProgress = 0;
    }

    public override void PlaybackOnStateExit()
    {
        InProgress = false;
        AudioListener.pause = false;
    }

    /// <summary>
    /// Same motion as Tick for the ghost. Progress advances by the supplied deltatime, while the
    /// position step below is scaled by Time.deltaTime.
    /// </summary>
    public override void SimulatePlayback(float deltatime)
    {
        bounceLandProgress += deltatime;

        Movement = ghostController.transform.right *
                   (Mathf.Sign(ghostController.requestedLane -
                               (ghostController.currentLane % 100)) * 8 * ghostController.mulDash);

        if (bounceLandProgress >= Settings.LiftDetectCollapsAnimPreset.x &&
            bounceLandProgress <= Settings.LiftDetectCollapsAnimPreset.y)
        {
            Vector3 offset = Vector3.down;

            float minOffsetMag = Settings.liftCollideYOffsetMinima;
            float maxOffsetMag = Settings.liftCollideYOffsetMaxima;
            float thresholdOffsetMag = Settings.liftCollideYOffsetThreshold;

            float mt = Mathf.InverseLerp(minOffsetMag, maxOffsetMag, bounceLandProgress);

            if (mt < thresholdOffsetMag)
                offset.y = Mathf.Lerp(minOffsetMag, thresholdOffsetMag, mt);
            else
                offset.y = Mathf.Lerp(thresholdOffsetMag,
                    Settings.liftCollideYOffsetMagnitude, mt);

            offset = offset * (mt * mt);


            Movement += offset;
        }
        else if (bounceLandProgress < Settings.LiftDetectCollapsAnimPreset.x)
        {
            Vector3 offset = Vector3.zero;
            offset.y = 10;
            offset = offset * (Mathf.Pow(((bounceLandProgress - 0.160f) * 12) - 0.750f, 2));

            Movement += offset;
        }

        if (Movement.sqrMagnitude > 0)
        {
            ghostController.transform.position += Movement * (Time.deltaTime * 60);
        }
    }
}
