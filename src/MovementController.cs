/*
 * Drives a lane-based runner character on top of MovingObject. Input goes to abstract members that
 * subclasses implement, while this layer keeps lane bookkeeping, ramp entry and exit, hole and
 * obstacle checks, and animator parameters. Raycast contacts arrive through OnEnter and OnStay,
 * which route by the hit object's tag to ramp, trigger, collectable and hole checks; those checks
 * call back into the subclass through FrontCollisionRegistered or ChangeMovementState.
 * EnableController activates the object and then calls Init, and DisableController deactivates it
 * again. Several checks share hitThreshold, which Awake derives from the stand collider, and hole
 * and ramp reporting is throttled to once per ten seconds by stored time stamps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

/// <summary>
/// Unity adds a SphereCollider if none is present, but Awake reads the radius of the StandCollider
/// field, so that field must still be assigned in the inspector.
/// </summary>
[RequireComponent(typeof(SphereCollider))]
public abstract class MovementController : MovingObject
{
    /// <summary>
    /// Adds to the base settings a yaw angle in degrees, which SetForwardRotation applies to
    /// rotoTransform.
    /// </summary>
    [Serializable]
    public class MovementSettings: BaseMovementSettings
    {
        public float CharacterForwardRotation;
    }

	#region Animator hashes

	//Bool parameters
	public static readonly int ChangeLaneLeftId = Animator.StringToHash("changeLane_left");
	/// <summary>
	/// The parameter names are hashed once at class load, so per-frame animator calls pass ints
	/// instead of hashing strings each time.
	/// </summary>
	public static readonly int ChangeLaneRightId = Animator.StringToHash("changeLane_right");
	public static readonly int RunId = Animator.StringToHash("running");
	public static readonly int SlideId = Animator.StringToHash("sliding");
	public static readonly int JumpId = Animator.StringToHash("jumping");
	public static readonly int FinishId = Animator.StringToHash("finish");
	public static readonly int FinishInstantId = Animator.StringToHash("finish_instant");
	//Trigger parameters
	public static readonly int JumpTypeID = Animator.StringToHash("jump_type");
	public static readonly int LandId = Animator.StringToHash("land");
	public static readonly int LandingId = Animator.StringToHash("landing");
	public static readonly int RollId = Animator.StringToHash("roll");
	public static readonly int LandQuicklyId = Animator.StringToHash("land_quickly");
	public static readonly int DropId = Animator.StringToHash("drop");
	public static readonly int OnGroundId = Animator.StringToHash("onGround");
	public static readonly int SideCollisionLeftId = Animator.StringToHash("side_collision_left");
	public static readonly int SideCollisionRightId = Animator.StringToHash("side_collision_right");
	public static readonly int HasHighJumpId = Animator.StringToHash("hasHighJump");
	public static readonly int DeathId = Animator.StringToHash("death");
	public static readonly int DeathAnimTypeId = Animator.StringToHash("deathAnimType");
	public static readonly int ContinueId = Animator.StringToHash("continue");
	public static readonly int EndId = Animator.StringToHash("end");
	public static readonly int HitID = Animator.StringToHash("hit");
	public static readonly int PrepareID = Animator.StringToHash("prepareHigh");
	public static readonly int SuperHeroID = Animator.StringToHash("superHeroPrepare");
	public static readonly int GlideID = Animator.StringToHash("Glide");
	public static readonly int BoostCollisionId = Animator.StringToHash("boostCollision");
	public static readonly int OutOfStaminaID = Animator.StringToHash("OutOfStamina");
	public static readonly int CompleteGoalID = Animator.StringToHash("completeGoal");
	//Int parameter
	public static readonly int GoalType = Animator.StringToHash("goalType");
	//Layer 2 Parameters
	public static readonly int RemoveEyelidsID = Animator.StringToHash("RemoveEyelids");
	public static readonly int RemoveEyesID = Animator.StringToHash("RemoveEyes");
	public static readonly int FreezeEyelidMotionID = Animator.StringToHash("FreezeEyelidMotion");
	public static readonly int IdleId = Animator.StringToHash("Idle");
	public static readonly int RunningBlockedId = Animator.StringToHash("RunningBlocked");
	#endregion

	#region Inspector fields

	/// <summary>
	/// Stored by InitSettings from the settings passed in; it stays null if those settings are not
	/// a MovementSettings.
	/// </summary>
	protected MovementSettings TransitionSettings;
	
	[Header("-----------Colliders---------------")]
	public SphereCollider StandCollider;
	public BoxCollider RotoCollider;

	#endregion

	#region Public fields

	[NonSerialized]
	protected Animator MyAnimator;
	
	/// <summary>
	/// Lanes are counted from 1, because LaneChange subtracts 1 before converting to the LANE enum.
	/// </summary>
	[NonSerialized]
	public int CurrentLane;
	[NonSerialized] 
	public int PreviousLane;
	[NonSerialized]
	public int RequestedLane;
	
	[NonSerialized]
	protected Enums.LAYER CurrentLayer;
	[NonSerialized]
	public bool IsOnRamp;
    [NonSerialized]
    public bool LaneChangeOnRampInProgress;
    [NonSerialized]
    public bool LaneChangeInterruptionPending;

    [NonSerialized]
    public Vector3 obstacleHitPos;
    [NonSerialized]
    public Vector3 obstacleHitMaxBound;

    [NonSerialized]
    public float laneChangeDirection;

    [NonSerialized]
    public bool IgnoreHoles;

    [NonSerialized]
    public float wallRunDirection;
    [NonSerialized]
    public bool LaneChangeInProgress;
    [NonSerialized]
    public bool WallSideJumpInProgress;
    [NonSerialized]
    public bool wallrunDirectHit;
    [NonSerialized]
    public float currentWallRayXPos;



    [NonSerialized]
	protected float rampHeight;
	[NonSerialized]
	public float rampEnterPosZ;
	[NonSerialized]
	public Vector3 rampDirection;
	[NonSerialized]
	protected Collider rampCollider;

	[NonSerialized]
	public Transform rotoTransform;

	[NonSerialized] 
	public RotoNPC RotoNPC;
	
	[NonSerialized] 
	public bool IsPlayerController;
	
	[NonSerialized]
	private float hitThreshold;

	[NonSerialized]
	public bool EndTriggerHit;
	[NonSerialized]
	public bool StartTriggerHit;
	[NonSerialized]
	public bool HoleHitted;
	[NonSerialized]
	public bool NeedHoverboard;
	[NonSerialized]
	public float DistanceOnTile;
	/// <summary>
	/// Holds the last ground contact and the point the cast started from. CheckRampHit reads the
	/// collider's layer, and LinecastUp starts its upward cast at the origin.
	/// </summary>
	[NonSerialized]
	protected (Collider collider, Vector3 origin) IsGroundedCast;
	[NonSerialized]
	public int goToSub;
	/// <summary>
	/// Time stamps in seconds that limit hole flagging and ramp logging to one event per ten
	/// seconds each.
	/// </summary>
	[NonSerialized]
	private float lastHoleHit;
	[NonSerialized]
	private float lastRampSync;
	/// <summary>
	/// Set by CalculateRampMovement and read by CheckRampMovement to log how long the character
	/// spent running since the ramp was reached.
	/// </summary>
	[NonSerialized]
	private double lastRampRuningTimeSync;
	/// <summary>
	/// IsDead looks this list up, so a Dead entry is what marks the controller as dead.
	/// </summary>
	[NonSerialized]
	public List<Enums.MOVEMENTSTATE> EnteredStates = new List<Enums.MOVEMENTSTATE>();

	public bool IsJumping => MovementState == Enums.MOVEMENTSTATE.Jumping;

	public bool IsSliding => MovementState == Enums.MOVEMENTSTATE.Sliding;
	#endregion
	
	public abstract Enums.MOVEMENTSTATE MovementState { get; protected set; }

	#region Abstract members

	public abstract void MoveRight(float swipeDistance);

	public abstract void MoveLeft(float swipeDistance);

	public abstract void Jump(float swipeDistance);

	public abstract void Slide(float swipeDistance);

	public abstract bool Hold();

	public abstract void Release();

	public abstract void ForceStopAllMovement();

	public abstract void InitStates();

	public abstract CurveController.CurveSettings GetCurveSettings();

	public abstract void SideCollision(LaneObject obstacle);

	public abstract void FrontCollisionRegistered();

	public abstract void H1HeightJump();

	public abstract void ChangeMovementState(Enums.MOVEMENTSTATE nextState);

	public abstract Vector3 GetMovementStateEnterPosition();

	protected abstract void Resume();

	protected abstract void Pause();

	#endregion

	protected override void Awake()
	{
		base.Awake();

		MyAnimator = GetComponentInChildren<Animator>(true);

		// The stand radius plus 0.1 is the z window for counting an obstacle as reached. For
		// example, a radius of 0.5 gives 0.6 for front hits, and the hole check halves it to 0.3.
		hitThreshold = StandCollider.radius + 0.1f;
	}
	protected override void Start()
	{
		base.Start();
	}

	protected override void Update()
	{
		base.Update();
	}

	protected override void LateUpdate()
	{
		base.LateUpdate();
	}

	protected override void CheckRampMovementAndExit()
	{
		base.CheckRampMovementAndExit();
		// The ramp is left at its end.
		if (IsOnRamp && MyTransform.position.z - rampEnterPosZ >= rampCollider.GetComponent<Ramp>().RampLength)
			ExitRamp(true);
	}

	public override void InitSettings(BaseMovementSettings settings)
	{
		base.InitSettings(settings);

		var movementSettings = settings as MovementSettings;

		// Rotate adds to the current rotation, so each call to InitSettings turns rotoTransform by
		// the angle again. The cast inside that method is a direct one, so MySettings must hold a
		// MovementSettings by then.
		SetForwardRotation();

		LevelController.instance.CreateEffectPool(ResLoad.EffectPrefabs.Effect_Character_Obstacle_Collision_01, Manager.VFXPoolSize, null, 0);

		TransitionSettings = movementSettings;
	}

	public void EnableController(float initDistance)
	{

		// Animator layer 3 gets full weight only when NeedHoverboard is set; it is set before
		// activation so the first animated frame already uses it.
		if (NeedHoverboard)
		{
			MyAnimator.SetLayerWeight(3, 1);
		}
		else
		{
			MyAnimator.SetLayerWeight(3, 0);
		}
		
		gameObject.SetActive(true);

		Init(initDistance);
	}

	public virtual void DisableController()
	{
		gameObject.SetActive(false);
	}

	protected virtual void Init(float initDistance) 
	{
		DistanceOnTile = initDistance;
		
		// This keeps animator parameters and state across DisableController, so re-enabling does
		// not restart the animation from its default state.
		MyAnimator.keepAnimatorStateOnDisable = true;        
		MyAnimator.SetBool(RunId, true);        
        MyAnimator.SetInteger(AnimatorProfile.HighJumpSpeedMultiId, SettingsManager.GetInstance().HighJumpAnimSpeedMulti);
        MyAnimator.SetInteger(AnimatorProfile.SuperheroSpeedMultiId, SettingsManager.GetInstance().HighJumpAnimSpeedMulti);
        MyAnimator.SetInteger(AnimatorProfile.TreadmillRunSpeedMultiId, SettingsManager.GetInstance().TreadmillAnimSpeedMulti);
        
	}

	public void SetForwardRotation()
	{
		rotoTransform.Rotate(Vector3.up, ((MovementSettings) MySettings).CharacterForwardRotation);
	}

	public Animator GetAnimator()
	{
		return MyAnimator;
	}

	/// <summary>
	/// The camera is given the signed lane difference. Moving from lane 2 to lane 3 passes +1, and
	/// passing 0 keeps the current lane.
	/// </summary>
	public virtual void AdjustCameraToLane(int lane)
	{
		SmartFollower.LaneSwap(lane - CurrentLane);
	}
	
	public virtual void AdjustCameraToCurrentLane()
	{
		SmartFollower.LaneSwap(0);
	}

	public virtual void SetHighJumpStatus(bool enabled)
	{
		MyAnimator.SetBool(HasHighJumpId, enabled);
	}

	/// <summary>
	/// A jump is cut short with jump type 0 and a quick landing, and a slide ends in a roll. The
	/// default state is set whether or not either case applied.
	/// </summary>
	public virtual void CancelJump(float transitionDuration = 0f, bool setDefaultMovementState = true, bool died = false)
	{
		if (IsJumping)
		{
			//animation in case all jumps mean drop
			MyAnimator.SetInteger(JumpTypeID, 0);
			MyAnimator.SetTrigger(LandQuicklyId);
		}
		if (IsSliding)
		{
			//animation in case all slides mean stopping the slide faster
			MyAnimator.SetTrigger(RollId);
		}
		
		SetDefaultMovementState();
	}

	public virtual void SetDefaultMovementState()
	{
		
	}

	protected virtual void LaneChange(int lane, float transitionDuration)
	{
		// Only x changes; y and z are kept, so the move is an instant snap to the lane's x
		// position.
		transform.position = new Vector3(LevelController.GetLaneXPos((Enums.LANE) (lane - 1)), transform.position.y, transform.position.z);
	}

	public virtual void WarpToLane(int targetLane, float transitionDuration = 0f)
	{
		// Warping to the lane already held does nothing, so no camera shift or position snap
		// happens.
		if (CurrentLane == targetLane)
			return;
		
		// This must run before CurrentLane is updated, because the camera offset is computed from
		// the old lane.
		AdjustCameraToLane(targetLane);
		
		CurrentLane = targetLane;
		
		LaneChange(CurrentLane, transitionDuration);
	}

	protected override void OnEnter(RaycastHit hit)
	{
		// Entering a contact sets the start, end and hole flags once. These flags are only ever
		// set to true in this class.
		switch (hit.transform.gameObject.tag)
		{
			case "Ramp":
				CheckRamp(hit);
				break;
			case "Rotoglide":
				CheckRampMovement(hit);
				break;
			case "TriggerStart":
				StartTriggerHit = true;
				break;
			case "Hole":
				HoleHitted = true;
				break;
			case "TriggerEnd":
				EndTriggerHit = true;
				break;
			case "ColliderTrigger":
				CheckCollectableHit(hit);
				CheckHoleHitOnStay(hit);
				break;
		}
	}
	
	protected override void OnExit(Collider other)
	{
	}
	
	protected override void OnStay(RaycastHit hit)
	{
		// While a contact lasts, only the continuous checks for ramp, rotoglide and collectable or
		// hole objects are repeated; the trigger flags are left unchanged.
		switch (hit.transform.gameObject.tag)
		{
			case "Ramp":
				CheckRamp(hit);
				break;
			case "Rotoglide":
				CheckRampMovement(hit);
				break;
			case "ColliderTrigger":
				CheckCollectableHit(hit);
				CheckHoleHitOnStay(hit);
				break;
		}
	}

	protected override void CheckRamp(RaycastHit hit)
	{
		// A ramp met mid-jump is ignored, so ramp entry waits until the character is no longer
		// jumping.
		if (IsJumping)
			return;

		EnterRamp(hit);
	}

	private void CheckCollisionHit(RaycastHit hit)
	{
		// The hit object must carry ObjectSpawnData. Only the first spawned obstacle within
		// hitThreshold on z that expects a forward collision counts; after it, all line and sphere
		// search colliders are disabled.
		foreach (var hitob in hit.transform.GetComponent<ObjectSpawnData>().ObstacleData)
		{
			if (!(Mathf.Abs(transform.position.z - hitob.TransformInstantiated.position.z) < hitThreshold) || 
			    hitob.PlayerCollionDirection != ObjectSpawnData.CollionDirection.Forward)
				continue;
			
			if (SettingsManager.GetInstance().SettingsSO.DebugOn)
			{
				print("Hit : " + hit.transform.name);
				print("-----------------------------------------------------------");
			}

			FrontCollisionRegistered();

			foreach (var lineSearch in ObstacleHelper.GetInstance().LineSearchs)
			{
				lineSearch.MyCollider.enabled = false;
			}
			foreach (var lineSearch in ObstacleHelper.GetInstance().SphereSearchs)
			{
				lineSearch.MyCollider.enabled = false;
			}
			
			break;
		}
	}
	
	public void CheckRampHit(RaycastHit hit)
	{
		// No ramp handling happens while the game is paused, on a boss level, or while already on
		// a ramp.
		if (Time.timeScale <= 0 || Manager.GetInstance().IsBossLevel() || IsOnRamp)
			return;

		// Ground contact on layer 16 also skips the ramp calculation.
		if (IsGroundedCast.collider != null && IsGroundedCast.collider.gameObject.layer == 16)
			return;

		CalculateRampMovement();
	}

	protected virtual void EnterRamp(RaycastHit hit)
	{
		
	}

	public virtual void HoleTriggerEvent(RaycastHit hit)
	{
		
	}

	public virtual void LiftingStateHit(RaycastHit hit)
	{
		
	}

	public virtual void ClimbStateHit(RaycastHit hit)
	{
		
	}

	public virtual void ExitRamp(bool stayAtTop)
	{
    }

	private void CheckHoleHitOnStay(RaycastHit hit)
	{
		foreach (var hitob in hit.transform.GetComponent<ObjectSpawnData>().ObstacleData)
		{
			// The hole check uses half the front-hit window, so the character must be nearer to
			// the hole's z than for obstacle hits.
			if (!(Mathf.Abs(transform.position.z - hitob.TransformInstantiated.position.z) < hitThreshold/2f) )
				continue;

            // Only layer 1 entries are flagged, not during a lane change, and at most once per ten
            // seconds.
            if (hitob.Layer == 1 && Time.time - lastHoleHit > 10f && !LaneChangeInProgress)
            {
                lastHoleHit = Time.time;
                Manager.GetInstance().LastRunLastMinuteHole = true;
            }
        }		
	}

	private void CheckCollectableHit(RaycastHit hit)
	{
		// Outside boss levels this check does nothing.
		if (Manager.GetInstance().IsBossLevel())
		{
			CheckBossObstacleHit(hit);
		}
	}

	private void CheckBossObstacleHit(RaycastHit hit)
	{
		var hitObject = hit.transform.GetComponent<ObjectSpawnData>();
		// As with front collisions, the first forward obstacle within hitThreshold on z triggers
		// FrontCollisionRegistered once, and then the loop stops.
		foreach (var objectSpawnData in hitObject.ObstacleData)
		{
			if (!(Mathf.Abs(transform.position.z - objectSpawnData.TransformInstantiated.position.z) < hitThreshold) 
			    || objectSpawnData.PlayerCollionDirection != ObjectSpawnData.CollionDirection.Forward)
				continue;
			if (SettingsManager.GetInstance().SettingsSO.DebugOn)
			{
				print("Hit : " + hit.transform.name);
				print("-----------------------------------------------------------");
			}
			
			FrontCollisionRegistered();
			
			break;
		}
	}
	
    public void Continue()
    {
		ChangeMovementState(Enums.MOVEMENTSTATE.Running);
    }

    public void CheckRampMovement(RaycastHit hit)
    {
        // When the parent also has ObjectSpawnData, its answer replaces the one from the hit
        // object itself.
        bool isRampMovementPredefined = hit.transform.GetComponent<ObjectSpawnData>().CheckPreDefinedRampevent();
        if (hit.transform.parent.GetComponent<ObjectSpawnData>() != null) isRampMovementPredefined = hit.transform.parent.GetComponent<ObjectSpawnData>().CheckPreDefinedRampevent();
        if (!isRampMovementPredefined) return;

        // Logging happens at most once per ten seconds; the elapsed time is measured from the last
        // CalculateRampMovement call.
        if (!(Time.time - lastRampSync > 10f)) return;
        lastRampSync = Time.time;
        FirebaseManager.Instance.LogRampRunEvent(hit.transform.transform.parent.name, Manager.GetInstance().RampRunResult(), Time.timeAsDouble - lastRampRuningTimeSync);

    }

    public bool LinecastUp()
    {
        Vector3 start = IsGroundedCast.origin;
        
        // Casts 20 units straight up from the ground-cast origin against the ramp layer mask,
        // counting trigger colliders too.
        bool hasHit = Physics.Linecast(start, start + Vector3.up * 20f, out RaycastHit hit, Manager.GetInstance().RaymacastByLayerRamp, QueryTriggerInteraction.Collide);

        return hasHit;
    }


    public void CalculateRampMovement()
    {
        // The time stamp is taken before the early return, so it updates even when the ramp enter
        // was already passed.
        lastRampRuningTimeSync = Time.timeAsDouble;
        if (Manager.GetInstance().HasGoThroughRampEnter()) return;

        GameObject[] Ramps = GameObject.FindGameObjectsWithTag("RampEnter");

        // Only the first two RampEnter objects are compared, and the higher one in y is chosen.
        // The array must not be empty, since index 0 is read first.
        GameObject currentRamp = Ramps[0];
        if (Ramps.Length > 1)
        {
            if (Ramps[0].transform.position.y > Ramps[1].transform.position.y)
            {
                currentRamp = Ramps[0];
            }
            else
            {
                currentRamp = Ramps[1];
            }
        }

        ObjectSpawnData OSD = currentRamp.GetComponent<ObjectSpawnData>();

        if (OSD.CheckPreDefinedRampevent())
        {
            Manager.GetInstance().SetBlockRun();
            // With exactly four parameters, the fourth becomes goToSub, and Continue switches to
            // Running four seconds later. Otherwise goToSub keeps its value until a non-predefined
            // ramp resets it to 0.
            if (OSD.Params.Length == 4)
            {
                goToSub = OSD.Params[3];
                FirebaseManager.Instance.LogRampRunEvent(OSD.transform.name, Manager.GetInstance().RampRunResult(), Time.timeAsDouble - Manager.GetInstance().lastRampRuningTimeSync);
                Invoke(nameof(Continue), 4f);
            }

            return;
        } else
        {
            goToSub = 0;
            return;
        }
    }

    /// <summary>
    /// True only while on a ramp whose direction points upward; a flat or descending ramp gives
    /// false.
    /// </summary>
    public bool IsRampGoingUp => IsOnRamp && rampDirection.y > 0f;

	protected override void CheckHighGround()
	{
    }

	public virtual void RunContinued()
	{
		
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so the delay stretches while the game is slowed and holds
	/// while it is paused.
	/// </summary>
	private IEnumerator ResumeTimer(float time)
	{
		yield return new WaitForSeconds(time);
		ResumeRun();
	}

	protected virtual void ResumeRun()
	{
		
	}

	public virtual void RunEnded()
	{
		
	}

	protected virtual void EndRun()
	{
		
	}

	public void SetResumingState(int animationId, bool blockRunTransition = false)
	{

	}

	public void SetRunningState()
	{
		
	}

	public void SetDroppingState()
	{
		ChangeMovementState(Enums.MOVEMENTSTATE.Dropping);
	}

	public bool IsDead =>
		EnteredStates.Contains(Enums.MOVEMENTSTATE.Dead) || EnteredStates.Contains(Enums.MOVEMENTSTATE.Dead);

	/// <summary>
	/// The builder is optional; when it is null nothing is appended here, and null is still passed
	/// on to the base.
	/// </summary>
	public override StringBuilder GetStateDebug([Optional]StringBuilder sb)
	{
		sb?.AppendLine($"{nameof(IsOnRamp)} : {IsOnRamp}");

		return base.GetStateDebug(sb);
	}
}
