/*
 * Defines three runner movement states built on BasicRunnerState, each constructed from a state
 * id, the owning BasicRunnerController and a MonoBehaviour. DroppingState moves the runner's body
 * straight down. OnStateEnter caches the settings, animator and body transform and records the
 * starting height. Each Tick then raises the fall speed along an acceleration curve and moves the
 * body down. Once the drop is deeper than the fall activation height, it triggers the fall-loop
 * animation, and for a hole death it switches the controller to Dead. OnStateEnter must run before
 * Tick because Tick reads the cached references, and the controller's DropInProgress flag mirrors
 * InProgress from enter to exit. FreeFallingState and H1JumpState declare the fields for a timed
 * slow-down and for a jump shaped by an AnimationCurve.
 */
using System;
using System.Collections.Generic;

[Il2CppDummyDll.TokenAttribute(Token = "0x20001DD")]
public class DroppingState : BasicRunnerState
{
    /// <summary>
    /// All three arguments go to the base state unchanged. References to the animator, body and
    /// settings are fetched later in OnStateEnter, not here.
    /// </summary>
    public DroppingState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

    /// <summary>
    /// Backed by the inProgress field. It reads true from OnStateEnter until OnStateExit, and only
    /// this class can set it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x170000D9")]
    public override bool InProgress
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000D91")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0xA74DF4", Offset = "0xA74DF4", VA = "0xA74DF4", Slot = "4")]
        [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x654DE8", Offset = "0x654DE8")]
        get
        {
            return inProgress;
        }
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000D92")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0xA74DFC", Offset = "0xA74DFC", VA = "0xA74DFC", Slot = "5")]
        [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x654DF8", Offset = "0x654DF8")]
        protected set
        {
            inProgress = value;
        }
    }

    /// <summary>
    /// Cached from RunnerAnimator on every entry. It receives the drop trigger on entry and the
    /// fall-loop trigger once the activation depth is passed.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB4")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    private UnityEngine.Animator animator;
    /// <summary>
    /// The runner's Body, cached on entry. Tick moves this transform down directly each frame
    /// rather than going through physics.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB5")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private UnityEngine.Transform transform;
    /// <summary>
    /// Downward speed in units per second, always zero or above while the curve stays non-negative.
    /// InitSpeedValues resets it to 0, and AccelerateToMovementSpeed recomputes it from scratch
    /// each Tick, so it never accumulates across frames.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB6")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private float currentYSpeed;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB7")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
    private static readonly int StumbleFallId;
    /// <summary>
    /// Animator hash of "drop", filled in by the static constructor and fired as a trigger at the
    /// end of OnStateEnter.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB8")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
    private static readonly int DropId;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FB9")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
    public static readonly int liftFallingID;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBA")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
    private static readonly int FallLoopStateID;
    /// <summary>
    /// Animator hash of "FallLoop", filled in by the static constructor and fired by Tick once per
    /// entry when the drop passes the activation depth.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBB")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
    private static readonly int FallLoopID;
    /// <summary>
    /// Normalised time into the acceleration, clamped to 0..1. Reaching 1 means the curve's end
    /// value is used from then on.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBC")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    private float accelerationRawProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBD")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    private float accelerationStart;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBE")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
    private float speedUpTargetValue;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FBF")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
    private float speedProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC0")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x5C")]
    private float currentSpeedUp;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC1")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
    private float currentDrippingAmount;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC2")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x64")]
    private float landingTreshold;
    /// <summary>
    /// Runner settings cached on entry. They supply DropSpeed, the acceleration curve and duration,
    /// and FallActivationHeight.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC3")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
    private BasicRunnerController.BasicRunnerSettings settings;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC4")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
    private System.Collections.Generic.List<EffectPlayer> effectPlayers;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC5")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
    private bool playSpeedLines;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC6")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
    private EffectPlayer effectPlayer;
    /// <summary>
    /// Guards the fall-loop trigger and hole check so they fire at most once per entry.
    /// OnStateEnter resets it so a later drop can fire them again.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC7")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x88")]
    private bool fallAnimChecked;
    /// <summary>
    /// Body height at entry. Tick subtracts the current height from it to get how far the runner
    /// has dropped so far.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC8")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8C")]
    private float startYPos;
    /// <summary>
    /// Depth below startYPos that must be exceeded before the fall loop starts. It is copied from
    /// settings on each entry.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FC9")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x90")]
    private float fallAnimActivation;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCA")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x94")]
    private float stumbleFallAnimActivation;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCB")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x98")]
    private DroppingState.InternalStatePhase lastRecordedEvent;
    /// <summary>
    /// Phases are stored as sbyte, matching the sbyte parameters taken by RecordEvent and
    /// EnableStatePhaseFlag.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x20001DE")]
    [System.Flags]
    public enum InternalStatePhase : sbyte
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD1")]
        Default = 0,
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD2")]
        DropFromRoto = 1,
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD3")]
        WallSideJumpMovement = 2,
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD4")]
        FallAnimEvent = 3,
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD5")]
        StumbleFallEvent = 4,
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD6")]
        MAX = 5
    }

    /// <summary>
    /// Backing store for InProgress. Set in OnStateEnter and cleared in OnStateExit.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCC")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x99")]
    [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x64EED8", Offset = "0x64EED8")]
    private bool inProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCD")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x9A")]
    private bool rotoDrop;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCE")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x9B")]
    private bool sideMovement;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FCF")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x9C")]
    private DroppingState.InternalStatePhase currentPhaseFlags;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D95")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA74FF4", Offset = "0xA74FF4", VA = "0xA74FF4", Slot = "12")]
    public override void OnStateEnter()
    {
        // Settings, animator and body are re-read on every entry, so a change to the runner's
        // references takes effect on the next drop.
        settings = RunnerSettings;
        animator = RunnerAnimator;
        transform = Body;
        // The full entry position goes into stateEnterPos. startYPos keeps only the height that
        // Tick's depth check needs.
        stateEnterPos = transform.position;
        startYPos = transform.position.y;
        // The threshold is fixed for the whole drop. A settings change mid-drop only applies from
        // the next entry.
        fallAnimActivation = settings.FallActivationHeight;
        // Clearing the guard before the drop starts lets the fall loop and hole check run again on
        // this entry.
        fallAnimChecked = false;
        // Restarting the acceleration makes every drop begin at the start of the curve instead of
        // at the previous drop's speed.
        InitSpeedValues();
        InProgress = true;
        // The controller sees the drop as running until OnStateExit clears this flag.
        movementController.DropInProgress = true;
        // The animation trigger comes last, after all state for Tick is in place.
        animator.SetTrigger(DropId);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D96")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA751C0", Offset = "0xA751C0", VA = "0xA751C0")]
    private void InitSpeedValues()
    {
        // Tick overwrites currentYSpeed before using it, so resetting accelerationRawProgress is
        // what actually restarts the acceleration.
        currentYSpeed = 0f;
        accelerationRawProgress = 0f;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D97")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA751D4", Offset = "0xA751D4", VA = "0xA751D4", Slot = "13")]
    public override void Tick()
    {
        // Speed is updated before the move, so this frame's displacement already uses the newly
        // accelerated speed.
        AccelerateToMovementSpeed(UnityEngine.Time.deltaTime);
        // Worked example: DropSpeed 10 and a curve value of 0.5 give a speed of 5. With deltaTime
        // 0.02, the body moves down 0.1 units this frame.
        transform.position += UnityEngine.Vector3.down * (currentYSpeed * UnityEngine.Time.deltaTime);
        // Past the fall activation height the fall loop plays; a fall into a hole ends the run there.
        if (!fallAnimChecked && startYPos - transform.position.y > fallAnimActivation)
        {
            // Worked example: start height 10, current height 7 and activation 2 give a depth of
            // 3, which is greater than 2, so the loop fires. The guard is set first so neither the
            // trigger nor the hole check repeats on later ticks.
            fallAnimChecked = true;
            animator.SetTrigger(FallLoopID);
            // Only a hole death ends the drop here. For any other reason of death, the runner
            // keeps dropping with the fall loop playing.
            if (LevelController.instance.reasonOfDeath == LevelController.ReasonOfDeath_Hole)
                movementController.ChangeMovementState(Enums.MOVEMENTSTATE.Dead);
        }
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D98")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA758BC", Offset = "0xA758BC", VA = "0xA758BC", Slot = "14")]
    public override void OnStateExit()
    {
        // Both flags are cleared together, so the controller and this state agree that no drop is
        // running.
        InProgress = false;
        movementController.DropInProgress = false;
    }

    /// <summary>
    /// Jump requests are ignored while in this state; the override has an empty body.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D99")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA75B10", Offset = "0xA75B10", VA = "0xA75B10", Slot = "23")]
    public override void RequestJump()
    {
    }

    /// <summary>
    /// Worked example: a duration of 0.5 and deltaTime of 0.1 add 0.2 progress per tick, so
    /// progress reaches 1 after 5 ticks. The clamp then holds speed at DropSpeed times the curve's
    /// end value. A duration of zero or less skips straight to 1, which also avoids dividing by
    /// zero.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA7580C", Offset = "0xA7580C", VA = "0xA7580C")]
    private void AccelerateToMovementSpeed(float deltaTime)
    {
        // The drop speeds up to DropSpeed along droppingAccelerationCurve over droppingAccelerationDuration.
        accelerationRawProgress = settings.droppingAccelerationDuration > 0f ? UnityEngine.Mathf.Clamp01(accelerationRawProgress + deltaTime / settings.droppingAccelerationDuration) : 1f;
        // The curve output scales DropSpeed directly. A curve value above 1 would give a speed
        // faster than DropSpeed, and a negative value would move the body upward.
        currentYSpeed = settings.DropSpeed * settings.droppingAccelerationCurve.Evaluate(accelerationRawProgress);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA75B5C", Offset = "0xA75B5C", VA = "0xA75B5C", Slot = "25")]
    public override void RecordEvent(sbyte eventIndex)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9C")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA75C28", Offset = "0xA75C28", VA = "0xA75C28", Slot = "27")]
    public override void PlaybackOnStateEnter()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA75CB4", Offset = "0xA75CB4", VA = "0xA75CB4", Slot = "28")]
    public override void PlaybackOnStateExit()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9E")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA75D44", Offset = "0xA75D44", VA = "0xA75D44", Slot = "26")]
    public override void SimulatePlayback(float deltatime)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000D9F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA7601C", Offset = "0xA7601C", VA = "0xA7601C", Slot = "29")]
    public override void EnableStatePhaseFlag(sbyte flag)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA0")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA76220", Offset = "0xA76220", VA = "0xA76220")]
    public void ClearStatePhaseFlag(DroppingState.InternalStatePhase flag)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA1")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA76218", Offset = "0xA76218", VA = "0xA76218")]
    private void ClearAllFlags()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA2")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA76230", Offset = "0xA76230", VA = "0xA76230")]
    public bool CheckMovementStateFlag(DroppingState.InternalStatePhase flag)
    {
        bool r = default;
        return r;
    }

    /// <summary>
    /// Runs once for the type, before first use. StringToHash turns the parameter names into the
    /// int ids that Animator.SetTrigger accepts, so no string lookup happens per trigger.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA3")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA76244", Offset = "0xA76244", VA = "0xA76244")]
    static DroppingState()
    {
        DropId = UnityEngine.Animator.StringToHash("drop");
        FallLoopID = UnityEngine.Animator.StringToHash("FallLoop");
    }
}

/// <summary>
/// Movement state for a free fall. It holds runner settings, an animator, a pause flag, slow-down
/// progress with its starting speed, a forward speed, and an MEC coroutine handle.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20001DF")]
public class FreeFallingState : BasicRunnerState
{
    public FreeFallingState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD7")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x37")]
    private bool dropFromLifting;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD8")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    private BasicRunnerController.BasicRunnerSettings Settings;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FD9")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private UnityEngine.Animator animator;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDA")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private bool fallingInProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDB")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x49")]
    private bool paused;
    /// <summary>
    /// Progress through the slow-down, paired with slowDownStartSpeed and the fixed
    /// slowDownduration.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDC")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    private float slowDownProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDD")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    private float slowDownStartSpeed;
    /// <summary>
    /// Slow-down length fixed at 1. Being const, it cannot be changed through runner settings.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDE")]
    private const float slowDownduration = 1f;

    /// <summary>
    /// Handle for an MEC coroutine, kept so the running coroutine can be referred to after it
    /// starts. NonSerialized keeps Unity from trying to save this runtime handle.
    /// </summary>
    [System.NonSerialized]
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FDF")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
    private MEC.CoroutineHandle DropToMistHandle;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FE0")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
    private float zSpeed;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA6")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A2E8", Offset = "0xA5A2E8", VA = "0xA5A2E8", Slot = "12")]
    public override void OnStateEnter()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA7")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A620", Offset = "0xA5A620", VA = "0xA5A620", Slot = "13")]
    public override void Tick()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA8")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A714", Offset = "0xA5A714", VA = "0xA5A714", Slot = "14")]
    public override void OnStateExit()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DA9")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A79C", Offset = "0xA5A79C", VA = "0xA5A79C", Slot = "17")]
    public override void Resume()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAA")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A80C", Offset = "0xA5A80C", VA = "0xA5A80C", Slot = "18")]
    public override void Pause()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAB")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A68C", Offset = "0xA5A68C", VA = "0xA5A68C")]
    private void SlowDownProgressCheck(float deltaTime)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAC")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A880", Offset = "0xA5A880", VA = "0xA5A880")]
    public bool WallCheckWhileDropping(float holeMinZBounds)
    {
        bool r = default;
        return r;
    }

    /// <summary>
    /// Declared as an IEnumerator&lt;float&gt;, the coroutine shape that MEC's Timing runs, which
    /// fits the CoroutineHandle kept in DropToMistHandle.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAD")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A594", Offset = "0xA5A594", VA = "0xA5A594")]
    [Il2CppDummyDll.AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x654E08", Offset = "0x654E08")]
    private System.Collections.Generic.IEnumerator<float> DroppingIntoMist(bool wasLifted)
    {
        return default;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAE")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5A9B8", Offset = "0xA5A9B8", VA = "0xA5A9B8", Slot = "27")]
    public override void PlaybackOnStateEnter()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DAF")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5AB10", Offset = "0xA5AB10", VA = "0xA5AB10", Slot = "28")]
    public override void PlaybackOnStateExit()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DB0")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xA5AB48", Offset = "0xA5AB48", VA = "0xA5AB48", Slot = "26")]
    public override void SimulatePlayback(float deltatime)
    {
    }
}

/// <summary>
/// Movement state for a jump. It keeps progress, current and previous height, duration, height,
/// distance and an AnimationCurve, along with its own animator, body transform and settings.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20001E1")]
public class H1JumpState : BasicRunnerState
{
    public H1JumpState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, UnityEngine.MonoBehaviour ghost) : base(id, movementController, ghost)
    {
    }

    /// <summary>
    /// Overrides the base InProgress with its own inProgress backing field, like DroppingState.
    /// Only this class can set it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x170000DC")]
    public override bool InProgress
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000DB7")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D4D4", Offset = "0xF3D4D4", VA = "0xF3D4D4", Slot = "4")]
        [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x654EB8", Offset = "0x654EB8")]
        get
        {
            bool r = default;
            return r;
        }
        [Il2CppDummyDll.TokenAttribute(Token = "0x6000DB8")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D4DC", Offset = "0xF3D4DC", VA = "0xF3D4DC", Slot = "5")]
        [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x654EC8", Offset = "0x654EC8")]
        protected set
        {
        }
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FEF")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    private float jumpProgress;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF0")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
    private float jumpCurrentHeight;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF1")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private float jumpPreviousHeight;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF2")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
    private float jumpDuration;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF3")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private float jumpHeight;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF4")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    private float jumpDistance;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF5")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    private UnityEngine.AnimationCurve jumpCurve;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF6")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
    private UnityEngine.Animator animator;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF7")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
    private UnityEngine.Transform transform;
    /// <summary>
    /// Unlike the static animator ids in DroppingState, this id is an instance field, so each jump
    /// state holds its own copy.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF8")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
    private int JumpId;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FF9")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
    private BasicRunnerController.BasicRunnerSettings Settings;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FFA")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
    private float constant;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000FFB")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x7C")]
    [Il2CppDummyDll.AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0x64EEE8", Offset = "0x64EEE8")]
    private bool inProgress;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DBB")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D664", Offset = "0xF3D664", VA = "0xF3D664", Slot = "12")]
    public override void OnStateEnter()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DBC")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D810", Offset = "0xF3D810", VA = "0xF3D810")]
    private void InitValues()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DBD")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D6CC", Offset = "0xF3D6CC", VA = "0xF3D6CC")]
    private void StartJump()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DBE")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DA74", Offset = "0xF3DA74", VA = "0xF3DA74")]
    private void SlowDownMovement()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DBF")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DAA8", Offset = "0xF3DAA8", VA = "0xF3DAA8")]
    private void Accelerate()
    {
    }

    /// <summary>
    /// Its three parameters have the same types as the jumpHeight, jumpDistance and jumpCurve
    /// fields declared above.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC0")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3D81C", Offset = "0xF3D81C", VA = "0xF3D81C")]
    private void SetJumpMovementSettings(float height, float distance, UnityEngine.AnimationCurve curve)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC1")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DB24", Offset = "0xF3DB24", VA = "0xF3DB24", Slot = "14")]
    public override void OnStateExit()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC2")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DB4C", Offset = "0xF3DB4C", VA = "0xF3DB4C", Slot = "13")]
    public override void Tick()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC3")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DC1C", Offset = "0xF3DC1C", VA = "0xF3DC1C")]
    private void Jump()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC4")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DF6C", Offset = "0xF3DF6C", VA = "0xF3DF6C")]
    private void ReturnFromJumpState()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000DC5")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0xF3DE60", Offset = "0xF3DE60", VA = "0xF3DE60")]
    private bool LinecastUp()
    {
        bool r = default;
        return r;
    }
}
