/*
 * Base Unity behaviour for objects moved by a per-frame Movement vector and kept clear of geometry
 * with physics queries. Each Update publishes a shader pivot point for moving states and runs the
 * subclass hook ControllerUpdate. It then takes a fixed pipeline: translate, clamp Movement with
 * sphere casts, sweep for wall hits, track which ground colliders were left, clear Movement, and
 * pull height toward a platform value. Subclasses supply the enter, exit, stay and ramp reactions
 * and set ActiveCollider, which most queries depend on. LateUpdate runs a second hook and emits
 * ghost recording events about once a second at most.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Prirarix.GhostData;

public abstract class MovingObject : MonoBehaviour
{
    /// <summary>
    /// Speed values for one object, with base copies that the multiplier overrides scale from.
    /// </summary>
    public class BaseMovementSettings
    {
        public CurveController.CurveSettings CurveSettings;
        public float MovementSpeed;
        public float MaxMovementSpeed;
        [System.NonSerialized]public float OrigMovementSpeed;
        [System.NonSerialized]public float OrigMaxMovementSpeed;


        /// <summary>
        /// Scales from OrigMovementSpeed rather than the current value, so calls do not compound:
        /// with Orig 10, calling with 1.5 twice leaves 15, not 22.5.
        /// </summary>
        public void OverrideMovementSpeed(float mult)
        {
            MovementSpeed = OrigMovementSpeed * mult;
        }

        public void OverrideMaxMovementSpeed(float mult)
        {
            MaxMovementSpeed = OrigMaxMovementSpeed * mult;
        }
        /// <summary>
        /// Absolute overrides ignore the Orig values, so a later multiplier override replaces them.
        /// </summary>
        public void OverrideMovementSpeedAbs(float value)
        {
            MovementSpeed = value;
        }
        
        public void OverrideMaxMovementSpeedAbs(float value)
        {
            MaxMovementSpeed = value;
        }

        /// <summary>
        /// Returns a difference, not a ratio: MovementSpeed 15 with Orig 10 gives 5, and 0 when the
        /// two are equal.
        /// </summary>
        public float MovementSpeedMult()
        {
            return MovementSpeed - OrigMovementSpeed;
        }
    }

    /// <summary>
    /// Holds the reference passed to InitSettings; the speed properties read it directly, so they
    /// throw until InitSettings has run.
    /// </summary>
    private BaseMovementSettings BaseSettings;

    protected BaseMovementSettings MySettings => BaseSettings;

    [System.NonSerialized] [Header("Current State of the Character")]
    public Enums.CONTROLSTATE controlState;

    // Used for control
    [System.NonSerialized] public MainCharacterController MainController;
    /// <summary>
    /// Displacement for the current frame. DoMovement applies it and CleanUp zeroes it in every
    /// Update, so whatever drives the object must set it again every frame before
    /// MovementBasedUpdate runs.
    /// </summary>
    [System.NonSerialized] public Vector3 Movement;
    /// <summary>
    /// Step that CheckWallHit sweeps back over; unlike Movement, nothing here clears it.
    /// </summary>
    [System.NonSerialized] protected Vector3 RaycastMovement;
    /// <summary>
    /// Both modifiers are added to the base speed, not multiplied; Awake and ResetState set each to
    /// 1.
    /// </summary>
    [System.NonSerialized] public float SpeedUpModifier;
    [System.NonSerialized] public float SpeedBoostModifier;

    // Used for collisions and raycasts
    [System.NonSerialized] protected LayerMask CollisionMask;
    [System.NonSerialized] protected LayerMask SurroundMask;
    /// <summary>
    /// Shared result buffer for the sphere and capsule overlap queries; each query overwrites it,
    /// and only the first OverlapCount entries are valid.
    /// </summary>
    [System.NonSerialized]private Collider[] Overlaps;
    [System.NonSerialized] public bool CheckOverlaps = false;
    [System.NonSerialized] public bool CheckCollisions = false;
    /// <summary>
    /// Awake allocates the buffers below with 20 slots each, so the NonAlloc queries return at most
    /// 20 results.
    /// </summary>
    protected const int MaxRaycastHits = 20;
    [System.NonSerialized]
    public RaycastHit[] HitsUnsorted;
    /// <summary>
    /// Indices into HitsUnsorted; CheckWallHit fills at most one, at index 0.
    /// </summary>
    [System.NonSerialized] protected List<uint> HitsSortHelper;
    /// <summary>
    /// Ground colliders from the previous capsule check, compared in CheckExit against the new
    /// overlap set to detect exits.
    /// </summary>
    [System.NonSerialized] private Collider[] Previous;
    [System.NonSerialized] private Collider[] Current;
    [System.NonSerialized] public int PreviousCount;
    [System.NonSerialized] public int CurrentCount;
    [System.NonSerialized] public int OverlapCount;
    [System.NonSerialized] public int HitCount;
    [System.NonSerialized] protected int GroundLayer;

    // Used for ramtimer and other
    [System.NonSerialized] public int CollidedOnThisFrame;

    // Used for wall running / climing
    [System.NonSerialized] protected Collider ActiveCollider;
    [System.NonSerialized] private Vector3 CapsuleDirection;
    [System.NonSerialized] private float DistanceTravelledCounter;
    [System.NonSerialized] private float RunDurationCounter;
    [System.NonSerialized] protected Vector3 StartPosition;
    [System.NonSerialized] private Vector3 EndPosition;
    [System.NonSerialized] private Vector3 StartCenterPosition;
    [System.NonSerialized] private Vector3 EndCenterPosition;
    [System.NonSerialized] public const int HistorySize = 10;

    /// <summary>
    /// Never assigned in this class and not serialized, so it must be set from outside before the
    /// first Update, which dereferences it.
    /// </summary>
    [System.NonSerialized] public Transform MyTransform;

    [System.NonSerialized] private int materialPropertyID_PivotPoint;
    [System.NonSerialized] protected const float raycastExtraDistance = 0f;
    [System.NonSerialized] protected const float raycastMinDist = 0.01f;
    [System.NonSerialized] public static float MaxMovementPerFrame;

    // Used to record data about the object without scripts having to worry about syncing that data
    public GhostDataRecorder ghostDataRecorder;
    public const Log.DetailedDebugLevels GhostDataLogLevel = Log.DetailedDebugLevels.DMultiplayer;

    
    public Enums.CONTROLSTATE ControlState
    {
        get { return controlState; }
        set { controlState = value; }
    }
    
    /// <summary>
    /// Half the width of the collider's world-space bounding box, e.g. 0.5 for a 1-unit-wide
    /// collider; throws until SetActiveCollider has run.
    /// </summary>
    public float CharacterWidth
    {
        // width without skin
        get { return ActiveCollider.bounds.extents.x; }
    }
    
    public float CharacterHeight
    {
        // height without skin
        get { return ActiveCollider.bounds.extents.y; }
    }
    
    public float BaseMovementSpeed
    {
        get { return BaseSettings.MovementSpeed; }
    }
    
    public float TargetMovementSpeed
    {
        get { return BaseSettings.MaxMovementSpeed; }
    }

    /// <summary>
    /// Modifiers are added on: base 10 with both modifiers at their reset value 1 gives 12.
    /// </summary>
    public float CurrentMovementSpeed
    {
        get { return BaseSettings.MovementSpeed + CurrentSpeedMultipliers; }
    }

    public float CurrentSpeedMultipliers
    {
        get { return SpeedUpModifier + SpeedBoostModifier; }
    }
    
    /// <summary>
    /// Same sum as CurrentSpeedMultipliers.
    /// </summary>
    public float SpeedModifiedMult
    {
        get { return (SpeedUpModifier + SpeedBoostModifier); }
    }
    
    protected virtual void Awake()
    {
        // Cached once so Update can set the global shader property by ID instead of by name each
        // frame.
        materialPropertyID_PivotPoint = UnityEngine.Shader.PropertyToID("_PivotPoint");
        MainController = GetComponent<MainCharacterController>();


        Overlaps = new Collider[20];

        HitsUnsorted = new RaycastHit[20];
        HitsSortHelper = new List<uint>(20);

        Previous = new Collider[20];
        Current = new Collider[20];

        SpeedUpModifier = 1;
        SpeedBoostModifier = 1;

        controlState = Enums.CONTROLSTATE.NoControl;

        // -1 never equals Time.frameCount, so wall checks run from the first frame.
        CollidedOnThisFrame = -1;

        CapsuleDirection = new Vector3(0, 1, 0);
        DistanceTravelledCounter = 0;
        RunDurationCounter = 0;
        StartPosition = new Vector3(0,0,0);
        EndPosition = new Vector3(0,0,0);
        EndCenterPosition = new Vector3(0,0,0);

        StartCenterPosition = new Vector3(0,0,0);
        EndCenterPosition = new Vector3(0,0,0);

        ghostDataRecorder.Init();
    }

    protected virtual void Start()
    {
        
    }

    protected virtual void Update()
    {
        // Read before any movement, so the pivot and the copy passed on both describe where the
        // object started this frame.
        var myPos = MyTransform.position;

        switch (controlState)
        {
            case (Enums.CONTROLSTATE.NoControl):
                break;
            case (Enums.CONTROLSTATE.Intro):
                break;

            case (Enums.CONTROLSTATE.Teleport):
                break;

            case (Enums.CONTROLSTATE.Turn):
                break;
                
            case Enums.CONTROLSTATE.DeclineControl:
                if (ghostDataRecorder.IsGhost())
                {
                    break;
                }

                // If I want to change the appearance of the character when they are falling, this is where to do that
                break;
            case Enums.CONTROLSTATE.NoForwardForce:
            case Enums.CONTROLSTATE.LeftOver:
            case Enums.CONTROLSTATE.Platform:
            case Enums.CONTROLSTATE.FullControl:
            case Enums.CONTROLSTATE.Glide:
            case Enums.CONTROLSTATE.Boost:
            case Enums.CONTROLSTATE.Zipline:
                // Global shader properties are shared by every material, so when several objects
                // are in these states the last one to update this frame sets the pivot, raised by
                // half the bounds height.
                if (CharacterHeight != 0)
                    Shader.SetGlobalVector(materialPropertyID_PivotPoint,
                        myPos + new Vector3(0, CharacterHeight, 0));
                break;
            
            default:
                break;
        }

        // Runs before the movement pipeline, so a subclass can set Movement here for this frame.
        ControllerUpdate();

        MovementBasedUpdate(new Vector3(myPos.x,myPos.y,myPos.z));
    }

    protected virtual void LateUpdate()
    {
        ControllerLateCheck();
        
        // Throttles recording: with lastRecordedTime at 10.0 the event fires on the first frame
        // after Time.time passes 11.0, and the wait restarts from that frame.
        if ((ghostDataRecorder.isPlayer || ghostDataRecorder.recordAsGhost || ghostDataRecorder.isGhost) && Time.time - 1.0f > ghostDataRecorder.lastRecordedTime)
        {
            EventManager.EmitEventData(EventManager.EventFlag.RecordGhostData, MyTransform);
            ghostDataRecorder.lastRecordedTime = Time.time;
        }
    }

    protected virtual void ControllerUpdate()
    {
    }

    protected virtual void ControllerLateCheck(){}

    protected virtual void CheckRampMovementAndExit(){}
    
    /// <summary>
    /// Called in MainCharacterController' init. Used to ensure all settings are in initial state
    /// </summary>
    /// <param name="settings"></param>
    public virtual void InitSettings(BaseMovementSettings settings)
    {
        // Stores the reference, not a copy, so later overrides on the same settings object change
        // this object's speeds immediately.
        BaseSettings = settings;
        ResetState();
    }
    
    /// <summary>
    /// Used in setting override for extra missions. DO NOT USE FOR NORMAL ANYTHING. There are multiple levels of speed and very easy to mess up if not careful
    /// </summary>
    public void ResetState()
    {
        // Only the state and the modifiers are reset; speeds in BaseSettings keep any override.
        controlState = Enums.CONTROLSTATE.NoControl;
        SpeedUpModifier = 1;
        SpeedBoostModifier = 1;
    }


    /// <summary>
    /// Order matters: the translate happens first, the checks after it use and reshape Movement,
    /// CleanUp then discards it, and FixMovement runs last so its height correction is final for
    /// the frame.
    /// </summary>
    private void MovementBasedUpdate(Vector3 myPos)
    {
        DoMovement();
        CheckMovement();
        CheckHits();
        CheckExit();
        
        CleanUp();

        //Precision fix should be done last to make sure nothing messes up the precision
        FixMovement();
    }

    private void DoMovement()
    {
        switch (controlState)
        {
            case (Enums.CONTROLSTATE.NoControl):
                break;
            default:
                // Transform.Translate without a Space argument moves in local space, so a rotated
                // object moves along its own axes.
                MyTransform.Translate(Movement);
                break;
        }
    }

    private void FixMovement()
    {
        // Only y is moved, toward PlatformAddition.Pos.y. Vector3.Lerp clamps the factor, so Mult
        // 0 leaves the position alone and 1 snaps to the platform height; y 2 with target 4 and
        // Mult 0.5 gives 3.
        var pos = Vector3.Lerp(new Vector3(MyTransform.position.x, MyTransform.position.y, MyTransform.position.z),
            new Vector3(MyTransform.position.x, PlatformAddition.Pos.y, MyTransform.position.z),
            PlatformAddition.Mult);
        MyTransform.position = new Vector3(pos.x, pos.y, pos.z);
    }

    private void CheckSurrounding()
    {
        // Sphere of radius 0.95 around the pivot; results replace whatever the previous query left
        // in Overlaps.
        OverlapCount = Physics.OverlapSphereNonAlloc(MyTransform.position, 0.95f, Overlaps, SurroundMask);
    }

    private void CheckMovement()
    {
        switch (controlState)
        {
            case Enums.CONTROLSTATE.NoControl:
            case Enums.CONTROLSTATE.Teleport:
                CheckSurrounding();
                // The cast covers exactly Movement's length, since raycastExtraDistance is 0. On a
                // hit the step is cut to stop 0.1 short, floored at 0.01: a step of length 1
                // hitting at 0.5 becomes 0.4, and a hit at 0.05 gives 0.01. A distance of 0 means
                // the sphere began inside the collider, and the step is dropped.
                if (Physics.SphereCast(MyTransform.position, CharacterWidth, Movement, out RaycastHit hitInfo,
                    Movement.magnitude + raycastExtraDistance, CollisionMask))
                {
                    Movement = hitInfo.distance > 0.0f
                        ? Movement.normalized * Mathf.Max(hitInfo.distance - 0.1f, 0.01f)
                        : Vector3.zero;
                }

                break;
            case Enums.CONTROLSTATE.FullControl:
            case Enums.CONTROLSTATE.DeclineControl:
                CheckSurrounding();
                if (ActiveCollider != null)
                {
                    if (OverlapCount > 0)
                    {
                        // Pushes out of the first overlap only; ComputePenetration gives the
                        // direction and depth needed to separate the two colliders.
                        if (Physics.ComputePenetration(ActiveCollider, ActiveCollider.transform.position,
                            ActiveCollider.transform.rotation,
                            Overlaps[0], Overlaps[0].transform.position, Overlaps[0].transform.rotation, out Vector3 dir,
                            out float distance))
                        {
                            Movement += dir * distance;
                        }
                    }
                }

                // Same clamp as above, applied after the push-out so the corrected step is the one
                // cast.
                if (Physics.SphereCast(MyTransform.position, CharacterWidth, Movement, out RaycastHit hitInfo2,
                    Movement.magnitude + raycastExtraDistance * 2, CollisionMask))
                {
                    Movement = hitInfo2.distance > 0.0f
                        ? Movement.normalized * Mathf.Max(hitInfo2.distance - 0.1f, 0.01f)
                        : Vector3.zero;
                }

                break;
        }
    }

    /// <summary>
    /// Passive states always sweep; active states sweep at most once per frame and react only in
    /// FullControl.
    /// </summary>
    protected void CheckHits()
    {
        switch (controlState)
        {
            case Enums.CONTROLSTATE.NoControl:
            case Enums.CONTROLSTATE.Teleport:
            case Enums.CONTROLSTATE.Turn:
            case Enums.CONTROLSTATE.DeclineControl:
                CheckWallHit();
                break;

            case Enums.CONTROLSTATE.FullControl:
            case Enums.CONTROLSTATE.Glide:
            case Enums.CONTROLSTATE.Boost:
            case Enums.CONTROLSTATE.NoForwardForce:
            case Enums.CONTROLSTATE.LeftOver:
            case Enums.CONTROLSTATE.Platform:
                // Any code that sets CollidedOnThisFrame to Time.frameCount skips these checks for
                // the rest of that frame.
                if (CollidedOnThisFrame != Time.frameCount)//If has not collided with anything this frame
                {
                    CheckWallHit();
                    if (HitCount > 0)
                    {
                        switch (controlState)
                        {
                            case Enums.CONTROLSTATE.FullControl:
                            case Enums.CONTROLSTATE.DeclineControl:
                                // Runs only when the object is not moving upward and a hit was
                                // stored. CheckRamp may switch the state to Boost, which ends
                                // handling here without OnStay; otherwise the state ends as
                                // FullControl.
                                if (Movement.y <= 0 && HitsSortHelper.Count > 0)
                                {
                                    Vector3 dir = Movement.normalized;
                                    RaycastHit hit = HitsUnsorted[HitsSortHelper[0]];
                                    CheckRamp(hit); //BeRampRunning
                                    if (ControlState == Enums.CONTROLSTATE.Boost)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        OnStay(hit);
                                        controlState = Enums.CONTROLSTATE.DeclineControl;

                                        Movement = dir * Movement.magnitude;
                                        controlState = Enums.CONTROLSTATE.FullControl;
                                    }
                                }

                                break;
                        }
                    }
                }

                break;
        }
    }

    private void CheckHit(RaycastHit hit)
    {
        // Only hits on the ground layer are reported, through OnEnter; hits on other layers are
        // ignored.
        switch (Layer.GetLayer(hit.transform.gameObject.layer))
        {
            case Layer.LayerIndex.Ground:
                OnEnter(hit);
                break;
            
            default:
                break;
        }
    }

    private void CheckExit()
    {
        switch (controlState)
        {
            case (Enums.CONTROLSTATE.FullControl):
            case (Enums.CONTROLSTATE.Glide):
            case (Enums.CONTROLSTATE.Boost):
            case (Enums.CONTROLSTATE.DeclineControl):
                // Overwrites the shared SurroundMask, so later CheckSurrounding calls see only
                // ground as well.
                SurroundMask = Layer.GetLayerMask(Layer.LayerIndex.Ground);
                // The capsule runs from 0.5 minus the width above the pivot up to 4 minus that
                // amount, with radius 1: a width of 0.3 puts its ends at heights 0.2 and 3.8.
                OverlapCount = Physics.OverlapCapsuleNonAlloc(
                    MyTransform.position + new Vector3(0, 4f - (0.5f - CharacterWidth), 0),
                    MyTransform.position + new Vector3(0, 0 + (0.5f - CharacterWidth), 0), 1f, Overlaps,
                    SurroundMask);


                // Must run before Previous is overwritten below: each collider from the last check
                // that is missing now, other than the active one, gets OnExit.
                for (int i = 0; i < PreviousCount; i++)
                {
                    bool contained = false;
                    for (int j = 0; j < OverlapCount; j++)
                    {
                        if (Previous[i] == Overlaps[j])
                        {
                            contained = true;
                            break;
                        }
                    }

                    if (!contained)
                    {
                        if (Previous[i] != ActiveCollider)
                        {
                            OnExit(Previous[i]);
                        }
                    }
                }

                CurrentCount = OverlapCount;
                var list = new List<Collider>();
                List<Collider> listO = null;
                list.AddRange(Current);
                listO = new List<Collider>();
                
                for (int i = 0; i < OverlapCount; i++)
                {
                    listO.Add(Overlaps[i]);
                }
                // Sorts first by horizontal distance, then by bounds height with the tallest
                // first; the second sort sets the final order.
                listO.Sort(
                    (x,
                        y) =>
                        (x.transform.position - new Vector3(MyTransform.position.x,x.transform.position.y,MyTransform.position.z)).sqrMagnitude
                        .CompareTo(
                            (y.transform.position - new Vector3(MyTransform
                                .position.x, y.transform.position.y, MyTransform.position.z)).sqrMagnitude)
                );//Distance Sort From Player
                listO.Sort(
                    (x,
                        y) =>
                        y.bounds.size.y.CompareTo(
                            x.bounds.size.y)
                );//Height Sort From Previous

                // Previous now holds this check's overlaps for the next frame's comparison; stale
                // slots past the new count stay in the array, but PreviousCount limits the reads.
                for (int i = 0; i < listO.Count; i++)
                {
                    Previous[i] = listO[i];
                }
                PreviousCount = CurrentCount;
                break;
        }
    }

    private void CleanUp()
    {
        HitCount = 0;
        Movement = Vector3.zero;
    }

    // Virtual Overrides
    protected abstract void OnEnter(RaycastHit hit);
    protected abstract void OnExit(Collider other);
    protected abstract void OnStay(RaycastHit hit);

    protected abstract void CheckRamp(RaycastHit hit);

    protected abstract void CheckHighGround();

    protected virtual void CheckWallHit()
    {
        // Casts the active collider along this frame's step; what it meets is handed to CheckHit.
        HitCount = 0;
        HitsSortHelper.Clear();
        Bounds bounds = ActiveCollider.bounds;
        // The sphere starts one RaycastMovement behind the collider center and travels up to the
        // center, so it sweeps the step just taken; only the first hit is kept, in slot 0.
        if (Physics.SphereCast(bounds.center - RaycastMovement, CharacterWidth, RaycastMovement, out RaycastHit hit, RaycastMovement.magnitude, CollisionMask))
        {
            HitsUnsorted[0] = hit;
            HitsSortHelper.Add(0);
            HitCount = 1;
            CheckHit(hit);
        }
    }

    public void SetActiveCollider(Collider collider)
    {
        ActiveCollider = collider;
    }
    
    /// <summary>
    /// Offsets upward from the pivot by half the bounds height; GetColliderBottomPos offsets down
    /// by the same amount.
    /// </summary>
    public Vector3 GetCenterInWorld()
    {
        return MyTransform.position + new Vector3(0, CharacterHeight, 0);
    }
    
    public Vector3 GetCenterInWorld(float distance)
    {
        return MyTransform.position + new Vector3(0, distance, 0);
    }
    
    public Vector3 GetColliderBottomPos()
    {
        return MyTransform.position - new Vector3(0, CharacterHeight, 0);
    }
    
    /// <summary>
    /// Truncates toward zero: 12.9 gives 12.
    /// </summary>
    public int GetRunDistanceTravelled()
    {
        return (int)DistanceTravelledCounter;
    }

    /// <summary>
    /// Returns the builder unchanged, or null when none is passed, for overrides to append state
    /// to.
    /// </summary>
    public virtual StringBuilder GetStateDebug(StringBuilder sb = null)
    {
        return sb;
    }
}
