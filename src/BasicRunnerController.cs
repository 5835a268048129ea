/*
 * Drives a lane-based runner through a BasicRunnerStateMachine that is built in Start and starts
 * in Idle. Each frame ControllerUpdate ticks the current state, moves the transform forward when
 * the Running state reports it is running, and stores the frame's movement for wall casts. For the
 * main character it also reports whole metres to the level, and then it checks the ramp;
 * LateUpdate gives the state its LateTick. Input methods pass lane, jump and slide requests to the
 * current state and log them to the ghost recorder with a microsecond timestamp. Collision
 * callbacks turn ramps, holes, lane objects and side or front hits into state changes, each made
 * through ChangeMovementState.
 */
using MEC;
using System.Collections.Generic;
using UnityEngine;

public class BasicRunnerController : MovementController
{
    /// <summary>
    /// Inspector-tuned values for the runner's movements, grouped by the Header attributes and
    /// extending the base movement settings.
    /// </summary>
    [System.Serializable]
    public class BasicRunnerSettings: MovementController.MovementSettings
    {
        public float LaneChangeDuration;
        public AnimationCurve LaneChangeMovementCurve;

        public float SlideDistance;

        public float JumpDistance;

        public AnimationCurve JumpCurve;

        public float JumpHeight;
        public float jumpMixingSpeed;
        public int jumpAnimationCount;
        
        public float DoubleJumpDistance;

        public float DoubleJumpHeight;

        public AnimationCurve DoubleJumpCurve;

        [Tooltip("Duration and start speed multiplier is defined by wall jump animation clip")]
        public AnimationCurve TriggerObjectJumpCurve;

        public float DropSpeed;
        public float FreeFallingDropSpeed;
        public float FreeFallingForwardSpeedMultiplier;

        [Space]
        public float QuickLandingSpeed;
        public float QuickLandingRollDistance;

        [Header("Stumble")]
        [Space]
        public float StumbleDropDistanceTreshold;
        
        public AnimationCurve StumbleSlowDownCurve;
        public float StumbleSlowDownDuration;
        
        public float StumbleAccelerationStartTime;

        [Header("WallClimb")]
        [Space]
        public float wallClimbSpeed;

        public AnimationCurve wallClimbEndJumpCurve;
        public float wallClimbEndJumpHeight;

        public AnimationCurve wallClimbEndAccelerationCurve;

        public float WallClimbLaneChangeDuration;
        public AnimationCurve WallClimbLaneChangeMovementCurve;
        public AnimationCurve WallClimbLaneChangeJumpCurve;

        public AnimationCurve WallClimbSideJumpAccelerationCurve;
        public AnimationCurve WallClimbSideJumpHeightCurve;

        [Header("WallRun")]
        [Space]
        public float WallRunStartingPhaseDuration;
        public float WallRunEndingPhaseDuration;
        public float WallRunTopHeight;
        public AnimationCurve WallRunHeightCurve;
        public float WallRunDuration;
        public float WallRunDropSpeed;
        public int WallRunSideJumpHeight;
        public int WallRunSideJumpDistance;
        public float WallRunSideJumpSpeed;
        public float WallRunSideForwardSpeed;
        public AnimationCurve WallRunSideJumpCurve;

        [Header("General Acceleration")]
        [Space]
        [Tooltip("Duration and start speed multiplier is defined by run animation clip")]
        public float RunAccelerationDuration;
        public AnimationCurve RunAccelerationCurve;
        
        [Tooltip("Speed at start of monkey bars climbing and jumping over, later the acceleration curve is used")]
        public float climbJumpOverStartSpeed;

        [Tooltip("Speed at start of monkey bars climbing and side jumping, later the acceleration curve is used")]
        public float climbSideJumpStartSpeed;

        public float droppingAccelerationDuration;
        public AnimationCurve droppingAccelerationCurve;

        [Header("Ramp Enter")]
        [Space]
        public float rampEnterTargetSpeedMultiplier;

        public float rampEnterDecelerationDuration;
        public AnimationCurve rampEnterDecelerationCurve;

        [Header("Trigger Object")]
        [Space]
        public float FallActivationHeight;
        public float RotoActivationDuration;
        public float LiftHeight;
        public float LiftUpSpeed;
        public float LiftForwardSpeed;
        public float LiftDroppingSpeed;
        public float LiftDroppingForwardSpeed;
        public Vector3 RotoFadeAwaySpeed;
        public float RotoLaneChangeDuration;

        public AnimationCurve BounceLandAccelerationCurve;

        [Header("Zip Line")]
        [Space]
        public AnimationCurve ZipBlend;
        public AnimationCurve ZipSpeedUpCurve;

        [Space]
        public AnimationCurve StaminaSlowdownCurve;

        [Space]
        public float colFlySideDistance;
        public float colFlySideHeight;
        public float colFlySideDuration;
        /// <summary>
        /// The Range attribute limits this to 0..1 only in the inspector; code can still assign
        /// values outside that range.
        /// </summary>
        [Range(0.0f, 1.0f)]
        public float colFlySideBounceReduction;
        public float colFlySideMinZOffset;
        public float colFlySideMaxZOffset;
        public int colFlySideMaxBounces;

        [Space]
        public float colFlyBackDistance;
        public float colFlyBackHeight;
        public float colFlyBackDuration;
        [Range(0.0f, 1.0f)]
        public float colFlyBackBounceReduction;
        public float colFlyBackMinXOffset;
        public float colFlyBackMaxXOffset;
        public int colFlyBackMaxBounces;

        [Space]
        public float colFront1DistanceZ;
        public float colFront1Duration;
        public float colFront1MinXOffset;
        public float colFront1MaxXOffset;

        [Space]
        public float colFront2DistanceZ;
        public float colFront2Duration;
        public float colFront2MinXOffset;
        public float colFront2MaxXOffset;

        [Header("Boost")]
        public float colBoostBasicDistanceZ;
        public float colBoostBasicDuration;

        [Header("Ghost")]
        public float alteratorRandomRange;
        public byte hiddenLevel;
        public int cloakFramesLimit;

        [Header("Death")]
        public int animationIDDeath;
        public float animationDeathLength;
        public float deathIdleDelay;

        [Header("Bounce Land")]
        public Vector2 LiftDetectCollapsAnimPreset;
        public float liftCollideYOffsetMinima;
        public float liftCollideYOffsetMaxima;
        public float liftCollideYOffsetThreshold;
        public float liftCollideYOffsetMagnitude;

        [Header("Roto")]
        public float xMax;
        public float yMax;
        public float zMax;
        public int zIncrement;
        public float forwardSpeed;
        /// <summary>
        /// NonSerialized keeps these three out of the saved settings, so each starts from its
        /// initializer or default when the object loads.
        /// </summary>
        [System.NonSerialized] public string[] stepOffset = new string[0];
        [System.NonSerialized] public bool isDancing;
        [System.NonSerialized] public bool playing;
    }

    /// <summary>
    /// ControllerUpdate reads MovementSpeed from here, and m_Controller exposes the same object.
    /// </summary>
    public BasicRunnerSettings Settings;

    [Header("CapsuleCollision for SlideMove")]
    public CapsuleCollider SlideCollider;

    public Transform GroundCheck;
    
    [System.NonSerialized]
    public bool FreezedJump;
    [System.NonSerialized] private float LaneWidth;

    [System.NonSerialized] public bool OnHighGround;
    [System.NonSerialized] public bool OnWall;
    [System.NonSerialized] public float ClimbCheckDistance;
    [System.NonSerialized] public float H1JumpCheckDistance;
    [System.NonSerialized] public Vector3 GroundCheckDif;

    [System.NonSerialized] public float nextJumpModifier;
    [System.NonSerialized] public int CurrentJumpIndex;
    
    [System.NonSerialized] public bool LaneChangeRequestPending;
    [System.NonSerialized] public bool dropDownRequested;
    
    [System.NonSerialized] public bool StumbleRequestPending;

    [System.NonSerialized] public bool DropFromRoto;

    //SlideMovement
    [System.NonSerialized] public bool SlideRequestPending;
    [System.NonSerialized] public bool JumpInProgress;

    //JumpMovement
    [System.NonSerialized] public bool JumpRequestPending;
    [System.NonSerialized] public AnimationCurve jumpCurve;
    [System.NonSerialized] public float jumpHeight;
    [System.NonSerialized] public float jumpDistance;
    [System.NonSerialized] public Vector3 jumpStartPos;
    [System.NonSerialized] public bool jumpIsLanding;
    [System.NonSerialized] public float JumpAngle;

    //DropMovement
    [System.NonSerialized] public bool DropInProgress;
    [System.NonSerialized] public bool LandingRequestPending;

    //GlideMovement
    [System.NonSerialized] public bool GlideInProgress;
    [System.NonSerialized] protected bool CanStartGlide;
    
    [System.NonSerialized] private bool destroyObstaclesOnLanding;

    //LaneChangeMovement
    [System.NonSerialized] private bool returnToLane;
    
    [System.NonSerialized] private float laneChangeStartProgress;
    [System.NonSerialized] private float laneChangeEndProgress;
    [System.NonSerialized] private float laneChangeCurrentProgress;
    [System.NonSerialized] private float laneChangeRawProgress;
    [System.NonSerialized] private float laneChangeStartX;
    [System.NonSerialized] private float laneChangeEndX;
    [System.NonSerialized] private float laneChangeDuration;

    //WallRunSideJump
    [System.NonSerialized] public bool WallRunBasicJumpInProgress;
    [System.NonSerialized] public bool WallRunSideJumpRequestPending;
    [System.NonSerialized] public float WallSideJumpXMovement;

    //Colliders
    [System.NonSerialized] public Vector3 currentHolePosition;
    [System.NonSerialized] public float lastHoleColSizeZ;

    /// <summary>
    /// Always reads the state machine's current state. The setter throws its value away, so
    /// assigning MovementState changes nothing; ChangeMovementState is the way to switch.
    /// </summary>
    public override Enums.MOVEMENTSTATE MovementState
    {
        get { return movementSM.GetCurrentState(); }
        protected set { }
    }

    [System.NonSerialized] public Zipline activeZipline;

    [System.NonSerialized] public bool inZipline;
    [System.NonSerialized] public bool exitingZipline;
    [System.NonSerialized] public bool ziplineQuickEnter;

    [System.NonSerialized] public int characterIndex;

    [System.NonSerialized] public bool goalReached;

    [System.NonSerialized] public bool outOfStamina;
    [System.NonSerialized] public bool consumingStamina;

    [System.NonSerialized] public bool ClimbingBlocked;

    /// <summary>
    /// Created by InitStates, which Start calls. MovementState, Run, the updates and the input
    /// methods all dereference it, so they cannot work before Start has run.
    /// </summary>
    [System.NonSerialized] BasicRunnerStateMachine movementSM;

    /// <summary>
    /// Multiplies forward speed in ControllerUpdate: at 0 the runner stands still even while
    /// running, and CanSlideNow needs it above 0.01.
    /// </summary>
    [System.NonSerialized] public float speedFactor;
    [System.NonSerialized] public float recordedDash;

    public Transform CapsuleTransform => StandCollider.transform;

    public BasicRunnerSettings m_Controller => Settings;

    /// <summary>
    /// The lane change last released: its direction and the lane it left.
    /// </summary>
    public struct LaneChangeRelease
    {
        public float direction;
        public int fromLane;
    }

    /// <summary>
    /// The lane change ahead: from the current lane to the requested one.
    /// </summary>
    public struct LaneChangeStep
    {
        public int CurrentLane;
        public int TargetLane;

        /// <summary>
        /// Signed lane difference: from lane 1, a target of lane 0 gives -1 and a target of lane 2
        /// gives +1.
        /// </summary>
        public int GetStepSize() => TargetLane - CurrentLane;
    }

    /// <summary>
    /// Both properties build a new struct on each read, so a held copy is a snapshot and does not
    /// follow later changes to the fields.
    /// </summary>
    public LaneChangeRelease release => new LaneChangeRelease { direction = laneChangeDirection, fromLane = PreviousLane };
    public LaneChangeStep nextChange => new LaneChangeStep { CurrentLane = CurrentLane, TargetLane = RequestedLane };
    public Animator rotoAnimator;

    public void RotoGrabbed(RotoNPC roto)
    {
        RotoNPC = roto;
    }

    /// <summary>
    /// Explicit cast of the machine's Running entry; it throws if that entry is not a RunState.
    /// </summary>
    public RunState Run => (RunState) movementSM.GetState(Enums.MOVEMENTSTATE.Running);

    [System.NonSerialized] public CoroutineHandle FinishlineHandle;

    /// <summary>
    /// True during a zipline, jump, drop, glide or wall run, and also once the goal is reached.
    /// </summary>
    public bool IsInAir => inZipline || JumpInProgress || DropInProgress || GlideInProgress || MovementState == Enums.MOVEMENTSTATE.WallRun || goalReached;

    /// <summary>
    /// Every condition must hold: the run state is moving with speedFactor above 0.01, and no jump,
    /// drop request, wall run, landing, glide, zipline or reached goal is active.
    /// </summary>
    public bool CanSlideNow => Run.IsRunning && speedFactor > 0.01f &&
                               !JumpInProgress && !dropDownRequested && MovementState != Enums.MOVEMENTSTATE.WallRun && !jumpIsLanding && !GlideInProgress && !inZipline && !goalReached;

    public BasicRunnerState CurrentBasicRunnerState() { return movementSM.CurrentState; }

    protected override void Awake()
    {
        // base.Awake runs first. Then the runner caches its transform, makes the standing capsule
        // the active collider and limits collision casts to the Ground layer.
        base.Awake();
        MyTransform = transform;
        SetActiveCollider(StandCollider);
        CollisionMask = Layer.GetLayerMask(Layer.LayerIndex.Ground);
    }

    protected override void Start()
    {
        CurrentLane = 1; // the run starts in the middle lane, as the ghost's does
        // Until this runs, movementSM is null; the lane is set before the machine is created.
        InitStates();
    }

    private void OnEnable()
    {
        
    }

    private void OnDisable()
    {
        
    }

    private void OnDestroy()
    {
        
    }

    protected override void Update()
    {
        base.Update();
    }

    protected override void ControllerUpdate()
    {
        // x is read before Tick so that any sideways move the state makes this frame can be
        // measured below.
        float x = transform.position.x;
        movementSM.CurrentState.Tick();
        // Forward distance is speed × boost × speedFactor × frame time, so 10 × 1 × 0.5 × 0.02
        // gives 0.1 units. The step is zero whenever the run state is not running.
        Vector3 step = Run.IsRunning ? Vector3.forward * (Settings.MovementSpeed * SpeedBoostModifier * speedFactor * Time.deltaTime) : Vector3.zero;
        // The metre count below recovers the old z as z minus step.z. A 0.3 step from 9.8 reaches
        // 10.1, and floor 10 minus floor 9 reports 1 metre; a step that stays within one metre
        // reports 0.
        transform.position += step;
        // The frame's step forward and across lanes, along which CheckWallHit casts: a lane change meets what is beside it.
        RaycastMovement = step + Vector3.right * (transform.position.x - x);
        // The main character's whole metres reach the level (its mission and boss).
        if (GetComponent<MainCharacterController>() != null)
            LevelController.instance.PlayerMovedForward(Mathf.FloorToInt(transform.position.z) - Mathf.FloorToInt(transform.position.z - step.z), Enums.CharacterType.Player);
        // Runs after the move, so the ramp check sees the position this frame ends at.
        CheckRampMovementAndExit();
    }

    protected override void ControllerLateCheck()
    {

    }

    protected override void LateUpdate()
    {
        movementSM.CurrentState.LateTick();
    }

    //sets the sensible values of the parameters of the controller
    public override void InitSettings(BaseMovementSettings settings)
    {
        
    }

    public override void InitStates()
    {
        // Each call builds a new machine in Idle and drops whatever state the previous one held.
        movementSM = new BasicRunnerStateMachine();
        movementSM.Initialize(Enums.MOVEMENTSTATE.Idle, this);
    }

    //optional initialization after spawning
    protected override void Init(float initDistance)
	{
        
	}

	public override void DisableController()
	{
        
	}

	protected override void Resume()
	{
		
	}

	protected override void Pause()
	{
        
	}

	public override CurveController.CurveSettings GetCurveSettings()
	{
		return default;
	}

	public override void MoveRight(float swipeDistance)
    {
        // At the edge lane ChangeLane rejects the move, but the ghost event below is still
        // recorded.
        ChangeLane(CurrentLane + 1);
        // GhostTimestamp converts through long, so the int keeps the low 32 bits. Past about
        // 2147.48 s of game time, the 2^31 microsecond mark, the value turns negative.
        ghostDataRecorder.MoveRight(GhostTimestamp);
    }

	public override void MoveLeft(float swipeDistance)
    {
        ChangeLane(CurrentLane - 1);
        ghostDataRecorder.MoveLeft(GhostTimestamp);
    }

    // The recorder's clock: microseconds of game time, wrapping at 32 bits.
    private static int GhostTimestamp => (int)(long)(Time.time * 1000000.0);

    public void ForceJump(float jumpModifier)
    {
    }

    public void Punch()
    {
    }

    public override void Jump(float swipeDistance)
    {
        // The current state decides whether a jump happens; the ghost jump event, with argument 0,
        // is logged either way.
        movementSM.CurrentState.RequestJump();
        ghostDataRecorder.JumpStateEvent(GhostTimestamp, 0);
    }

    public override void Slide(float swipeDistance)
    {
        // Only a slide that passes CanSlideNow is requested and recorded, unlike lane moves and
        // jumps.
        if (CanSlideNow)
        {
            RequestSlide();
            ghostDataRecorder.Slide(GhostTimestamp);
        }
    }

    public override bool Hold()
    {
        return false;
    }

    public override void Release()
    {
    }

    public void ChangeLane(int requestedLane)
    {
        // MinLane and MaxLane are inclusive. A request outside them returns before RequestedLane
        // changes, so the state receives no request.
        if (requestedLane < LevelController.MinLane || requestedLane > LevelController.MaxLane)
            return;
        RequestedLane = requestedLane;
        // The state reads RequestedLane, so it has to be set before this call.
        movementSM.CurrentState.RequestLaneChange();
    }

    private void LaneChangeUpdate()
    {
        
    }

    private void CheckWallSideJumpWallHit()
    {
        
    }

    private void PerformLaneChange()
    {
        
    }

    private void LaneChangeProgressCheck()
    {
        
    }

    private void LaneChangeFinished()
    {
        
    }

    public void WarpToClosestLane()
    {
        
    }

    private bool IsJumpingState()
    {
        return default;
    }

    //collisions:
    //ground and wall detection based on the controllers given direction
    protected override void CheckHighGround()
    {
        
    }

    public bool LinecastGround(out RaycastHit hit)
    {
        hit = default;
        return default;
    }

    public bool LineCastFloor()
    {
        return default;
    }

    public bool H1JumpWallCast(out RaycastHit hit)
    {
        hit = default;
        return default;
    }

    public bool LinecastWall(out RaycastHit hit)
    {
        hit = default;
        return default;
    }

    protected override void CheckWallHit()
    {
        base.CheckWallHit();
    }

    private bool CheckWallHitLaneChangeOnRamp(float direction)
    {
        return default;
    }

    //sidewise collision detection for right and left lane change
    private bool CheckWallLaneChangeHit(float direction, out RaycastHit hit)
    {
        hit = default;
        return default;
    }

    private bool CheckWallJumpLaneChangeHit(float direction, out RaycastHit hit)
    {
        hit = default;
        return default;
    }

    private bool PlayerIsInsideHoleObjects()
    {
        return default;
    }

    //movement
    protected override void EnterRamp(RaycastHit hit)
    {
        // Stores the ramp collider, the direction up the ramp and the z where the ramp began, all
        // before the state machine switches to ramp mode.
        rampCollider = hit.collider;
        // Forward projected onto the ramp surface. For normal (0, 0.707, -0.707), forward minus
        // its normal component is (0, 0.5, 0.5), which normalizes to (0, 0.707, 0.707), a 45°
        // climb.
        rampDirection = Vector3.ProjectOnPlane(Vector3.forward, hit.normal).normalized;
        rampEnterPosZ = transform.position.z;
        movementSM.OnRamp(true);
    }

	public override void ExitRamp(bool stayAtTop)
	{
        IsOnRamp = false; // also when a lane change, jump or slide is under way on the ramp
        // IsOnRamp is cleared before the machine hears of the exit, so a later RequestStateFinish
        // picks Running, not RampWalk.
        movementSM.OnRamp(false);
	}

	public override void LiftingStateHit(RaycastHit hit)
	{
       
	}

	public override void ClimbStateHit(RaycastHit hit)
	{
        
	}

	public override void HoleTriggerEvent(RaycastHit hit)
	{
        // A hole met on the ground drops the runner into it, once.
        if (MovementState != Enums.MOVEMENTSTATE.Dropping)
            DropDownIntoAbyss();
	}

	//collision reaction
	protected override void OnEnter(RaycastHit hit)
    {
        base.OnEnter(hit);
        // A tagged collider (ramp, hole, triggers) was handled by the switch; a hole drops the runner.
        if (HoleHitted)
        {
            // The flag is reset before the event runs, so each hole hit is handled once.
            HoleHitted = false;
            HoleTriggerEvent(hit);
        }
        // Only untagged colliders reach the lane object, so the tagged ones that base.OnEnter
        // handled are not processed again. The search starts at the hit transform and climbs
        // through its parents.
        LaneObject laneObject = hit.transform.GetComponentInParent<LaneObject>();
        if (laneObject != null && hit.transform.CompareTag("Untagged"))
            laneObject.ProcessHit(this, hit);
    }

    public void EndRunWithMissionCompleted()
    {
        
    }

    public override void SideCollision(LaneObject obstacle)
    {
        // Hit from the side while changing lanes: the runner stumbles back into the lane it left.
        StumbleRequestPending = true;
        RequestedLane = PreviousLane;
        // StumbleRequestPending has just been set, so FrontCollisionRegistered routes to Stumble,
        // not Dead.
        FrontCollisionRegistered();
    }

    public void FinishWinRun()
    {
        
    }

    private IEnumerator<float> FinishlineRoutine()
    {
        return default;
    }

    private void FinishlineEventsEnded()
    {
        
    }

	public override void ForceStopAllMovement()
	{
        
	}

	public void StopSlide()
    {
        
    }

    private void StopLangeChange()
    {
        
    }

    private void StopJump()
    {
        
    }
    
    private void StaminaConsumptionUpdate()
    {
        
    }

    private void DropDownIntoAbyss()
    {
        // The death reason is stored before the state changes, so it is already in place when
        // Dropping starts.
        LevelController.instance.reasonOfDeath = LevelController.ReasonOfDeath_Hole;
        SetDroppingState();
    }

    public void SetRotoActive(Vector3 initPos)
    {
        
    }

    public void SetRotoActive()
    {
        
    }

    // The run goes on from just past the obstacle that stopped it.
    public override void RunContinued()
	{
		// The capsule centre is placed one radius past the obstacle's far bound, so its back just
		// clears the obstacle; a bound at z 50 with radius 0.4 puts the runner at 50.4. x and y
		// are kept.
		transform.position = new Vector3(transform.position.x, transform.position.y, obstacleHitMaxBound.z + StandCollider.radius);
	}

	protected override void ResumeRun()
	{
       
	}

	//manual input controls
	private void RequestLaneChange()
    {
        
    }

    private void RequestJump()
    {
        
    }

    public void RequestSlide()
    {
        // Goes straight to the current state, without the CanSlideNow check that Slide applies.
        movementSM.CurrentState.RequestSlide();
    }

    private void RequestQuickLandRoll()
    {
        
    }

    public override void FrontCollisionRegistered()
    {
        // A pending stumble turns the hit into a Stumble; otherwise the camera shakes and the
        // runner dies. This method does not clear the flag.
        if (StumbleRequestPending)
        {
            ChangeMovementState(Enums.MOVEMENTSTATE.Stumble);
            return;
        }
        CameraController.instance.ShakeCamera(Enums.CameraShakeType.PLAYER_DEAD);
        ChangeMovementState(Enums.MOVEMENTSTATE.Dead);
    }

	public override void H1HeightJump()
	{

    }

    public override Vector3 GetMovementStateEnterPosition()
    {
        return movementSM.CurrentState.stateEnterPos;
    }

    public override void ChangeMovementState(Enums.MOVEMENTSTATE nextState)
    {
        // The old state exits before the machine switches; the new state is then added to
        // EnteredStates and entered. Only a player controller tells the level about the change.
        movementSM.CurrentState.OnStateExit();
        movementSM.SetCurrentState(nextState);
        EnteredStates.Add(nextState);
        movementSM.CurrentState.OnStateEnter();
        if (IsPlayerController)
            LevelController.instance.PlayerMovementStateChanged(nextState);
    }

    public void RequestStateFinish()
    {
        // Goes back to RampWalk while still on a ramp, otherwise to Running.
        ChangeMovementState(IsOnRamp ? Enums.MOVEMENTSTATE.RampWalk : Enums.MOVEMENTSTATE.Running);
    }

    private void ResetJumpCount()
    {
       
    }

    public void OnWallRunStateExit()
    {
        
    }

    public void OnWallClimbStateExit()
    {
        
    }

    public void OnSlidingStateExit()
    {
        
    }

    public void OnJumpStateExit()
    {
        
    }

    public void OnRollingStateExit()
    {
        
    }

    public void OnQuickLandingStateExit()
    {
        
    }

    public void OnLiftingStateExit()
    {
        
    }

    public void OnBounceLandStateExit()
    {
        
    }

    public void OnStumbleStateExit()
    {
        
    }

    public void OnZiplineStateExit()
    {
        
    }

    public void DoubleJumpRequestOnDropping()
    {
        
    }

    private void DoLanding()
    {
        
    }

    public void CheckLanePosition()
    {
        
    }

    public void SetGlidingEnabled(bool value)
    {
        
    }

    public void LandToPos(Vector3 pos)
    {
        
    }

    public void StaminaEnded()
    {
        
    }

    public void StaminaRestored()
    {
        
    }

    /// <summary>
    /// These four methods log stamina and boost events to the ghost recorder with the same
    /// microsecond clock as the input events.
    /// </summary>
    public void StaminaEndedGhostRecord()
    {
        ghostDataRecorder.OutOfStamina(GhostTimestamp);
    }

    public void BoostStartedGhostRecord()
    {
        ghostDataRecorder.BoostStarted(GhostTimestamp);
    }

    public void BoostEndedGhostRecord()
    {
        ghostDataRecorder.BoostEnded(GhostTimestamp);
    }

    public void BoostingStoppedGhostRecord()
    {
        ghostDataRecorder.BoostStopped(GhostTimestamp);
    }
}
