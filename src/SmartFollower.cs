/*
 * Moves the camera object toward a follow position and blends the virtual camera's field of view
 * each frame, under camera settings chosen by type. Static SetSetting calls apply LockToPlayer,
 * same-setter and priority rules, follow each setting's transition chain, and copy the final
 * setting's position and fov into currentFollower. In Follow state, CheckPathToTarget applies the
 * x dead zone, holds z just behind the target, lifts height on obstruction and places the camera
 * dolly. A signal switches to Path state, which eases between two signal points for an exit time
 * and then returns to Follow. SetState records the camera's offset at each switch.
 */
using UnityEngine;
using Cinemachine;

public partial class SmartFollower : MonoBehaviour
{
    public static SmartFollower instance;

    private Transform Target;
    [HideInInspector] public float targetZ;

    [Tooltip("X: Left - Right \nY: Bottom - Up \nZ: Not Used")]
    public Vector3 deadZone;
    private const float clipDistance = 1f;
    private const float fixedDurationTarget = 1.5f;
    private float cameraClipTimer = 0.01f;

    private const float cameraClipReactTime = 0.01f;
    private const float minDistanceZ = 1f;
    private float currentExitTime;
    private float funnyAdjustVelocity;
    private float prevY;
    /// <summary>
    /// Copied from the active setting; scales the lerp that places the dolly.
    /// </summary>
    private float fixedDuration;
    /// <summary>
    /// Active signal; its index points into currentSetting.signals, and RemoveSignaling sets it to
    /// -1.
    /// </summary>
    private SignalInfo currentSignal;

    public FollowerSetting.FollowerSettingType testSetting;

    public FollowerSetting[] settings;

    public FollowerSignal[] signals;

    public float camXPosOffset;
    public float camYPosOffset;
    [System.NonSerialized] public int targetLane;

    private CinemachineVirtualCamera myCamera;
    private FollowerSetting currentSetting;
    private FollowerInfo currentFollower;
    /// <summary>
    /// Camera position minus follower position, captured by SetState and rotated by the signal in
    /// Path state.
    /// </summary>
    private Vector3 currentOffset;

    [HideInInspector] public CinemachineImpulseSource impulseSource;

    /// <summary>
    /// One slot: a request with lower priority than the current setting waits here, and a later
    /// request overwrites it.
    /// </summary>
    private FollowerSetting queuedSetting;
    private FollowerSetting previousSetting;

    private Transform targetTransform;

    private Vector3 targetPosition => Target != null ? Target.position : Vector3.zero;

    private enum FollowerState
    {
        Follow,
        Path
    }

    private FollowerState state;

    private void Awake()
    {
        instance = this;
        // Sets the engine-wide fixed step to 0.04 s, 25 physics steps a second; Path timing counts
        // in this unit too.
        Time.fixedDeltaTime = 0.04f;
    }

    void Update()
    {
       
        if (Target == null)
            return;

        // Puts the dolly on the target at height 0; unless time is paused, CheckPathToTarget sets
        // its local position later this frame, which overrides this.
        if (targetTransform != null)
            targetTransform.position = FixedYPosition(targetPosition);

        switch (state)
        {
            case FollowerState.Follow:
                {
                    Vector3 followPos = currentFollower.position;
                    followPos = CheckPathToTarget(followPos, targetPosition, out bool obstructed);
                    transform.position = followPos;
                }
                break;
            case FollowerState.Path:
                {
                    Vector3 follower = currentFollower.position;
                    // Eased progress from 0 to 1. Halfway through the exit time smoothstep gives
                    // 0.5, so the angle is π/4.
                    float time = currentSignal.timeElapsed / currentExitTime;
                    time = Mathf.SmoothStep(0, 1, time);
                    float angle = (Mathf.PI / 2) * time;
                    Vector3 pathPosition;
                    Vector3[] points;
                    if (previousSetting != null && previousSetting.signals != null && previousSetting.signals[currentSignal.index] != null)
                        points = previousSetting.signals[currentSignal.index].points;
                    else
                        points = currentSetting.signals[currentSignal.index].points;

                    // Reverse 1 runs the cosine from 1 to 0, moving from follower - points[0] +
                    // points[1] to points[1]. Otherwise the sine runs 0 to 1 on a straight line
                    // from points[1] to the follower. With points[1] (0,5,0), follower (0,3,-6)
                    // and angle π/4: 0.707·(0,-2,-6)+(0,5,0) = (0,3.59,-4.24).
                    if (currentSignal.reverse == 1)
                        pathPosition = (Mathf.Cos(angle) * (follower - points[0])) + points[1];
                    else
                        pathPosition = (Mathf.Sin(angle) * (follower - points[1])) + points[1];

                    // Advances by the fixed step once per Update call, not by frame time, so a 1.2
                    // s exit time lasts 30 rendered frames at 0.04.
                    currentSignal.timeElapsed += Time.fixedDeltaTime;

                    // Signal rotation first, then positionDirection as Euler angles; the captured
                    // offset is turned by the result.
                    Quaternion signalRot = currentSetting.signals[currentSignal.index].transform.rotation * Quaternion.Euler(currentSignal.positionDirection);

                    Vector3 posOffset = signalRot * currentOffset;

                    if (!Mathf.Approximately(Time.timeScale, 0f))
                    {
                        // The offset is added for the check and removed again, so only the path
                        // point is adjusted.
                        pathPosition = CheckPathToTarget(pathPosition + posOffset, targetPosition, out bool obstructed) - posOffset;
                    }
                    else
                    {
                        Vector3 dir = targetPosition - pathPosition;
                        signalRot = Quaternion.LookRotation(dir, Vector3.up);
                        posOffset = transform.up * currentOffset.y;
                    }
                    transform.position = pathPosition + posOffset;

                    if (currentSignal.timeElapsed >= currentExitTime)
                    {
                        SetState(FollowerState.Follow);
                    }
                    else
                    {
                        // Blends from the forward direction saved when the signal started toward
                        // facing the target, using the same eased progress.
                        transform.rotation = Quaternion.Lerp(Quaternion.LookRotation(currentSignal.rotationDirection), Quaternion.LookRotation(targetPosition - transform.position), time);
                    }
                }
                break;
        }

        myCamera.m_Lens.FieldOfView = MoveTowardsFOV(currentFollower.fov);
    }

    private void SetState(FollowerState state)
    {
        // Measured before the switch, so the new state starts from the camera's offset at that
        // moment.
        currentOffset = transform.position - currentFollower.position;
        this.state = state;
        if (state == FollowerState.Follow)
            previousSetting = null;
    }

    /// <summary>
    /// Only narrowing is smoothed. Going from 60 toward 50 damps over about 0.2 s through the
    /// shared RunDelegates.fovVelocity, while going from 50 to 60, or any change during a pause,
    /// returns the target at once.
    /// </summary>
    private float MoveTowardsFOV(float fov)
    {
        float result = fov;
        float fovDif = myCamera.m_Lens.FieldOfView - fov;
        if (fovDif > 0.01f)
        {
            result = Mathf.SmoothDamp(myCamera.m_Lens.FieldOfView, fov, ref RunDelegates.fovVelocity, 0.2f, float.MaxValue, Time.deltaTime);
        }
        if (Mathf.Approximately(Time.timeScale, 0f))
            return fov;
        return result;
    }

    private Vector3 FixedYPosition(Vector3 position)
    {
        position.y = 0;
        return position;
    }

    /// <summary>
    /// Returns a point between the current position and the adjusted one, by the fraction
    /// RunDelegates.camSmoothing, and places the dolly on the way. While paused it returns the
    /// current position and leaves prevY unchanged.
    /// </summary>
    private Vector3 CheckPathToTarget(Vector3 desiredPosition, Vector3 target, out bool obstructed)
    {
        if (Mathf.Approximately(Time.timeScale, 0)) 
        {
            obstructed = false;
            return transform.position;
        }
        Vector3 adjustedPosition = desiredPosition;

        // Positive when the target dropped since the last call; prevY is refreshed at the end.
        float diffy = prevY-target.y;
        desiredPosition.y = 0f;

        obstructed = false;
        Vector3 direction = target - desiredPosition;
        
        float distanceZ = direction.z;
        // When the follow point is less than 1 unit ahead of the target, the camera's z goes 1
        // unit behind the target: desired z 40 and target z 50 give direction.z 9 and z 49. When
        // it is farther ahead, z lands on the target's z.
        if (distanceZ >= -1)
        {
            direction.z = -1 + distanceZ;
        }
        // Clamp checks the minimum first, so the result is never below 1: 0.5 and -3 both give 1,
        // and 4 stays 4.
        distanceZ = Mathf.Clamp(distanceZ, minDistanceZ, Mathf.Abs(distanceZ));

        Vector3 velocityXZ = new Vector3(Target.GetComponent<Rigidbody>().velocity.x, 0f, Target.GetComponent<Rigidbody>().velocity.z);
        float fixedLerpDist = Vector3.Distance(transform.position, Target.position);
        // Horizontal excess beyond the dead zone, keeping its side: direction.x 3 with deadZone.x
        // 1 gives 2.
        float moveX = (Mathf.Sign(direction.x) * (Mathf.Abs(direction.x) - deadZone.x));
        // With camera-to-target distance 10, dead zone 1 and clip 1, the divisor is 8, so moveX 2
        // gives funnyAdjust 1.25 and moveX -2 gives 0.75.
        float lerpDistX = moveX > 0 ? -(moveX / (fixedLerpDist - deadZone.x - clipDistance)) : (Mathf.Abs(moveX) / (fixedLerpDist - deadZone.x - clipDistance));
        float funnyAdjust = moveX > 0 ? 1 - lerpDistX : 1 - Mathf.Abs(lerpDistX);

        Vector3 correctionalForceX = target - desiredPosition;
        if (Mathf.Abs(correctionalForceX.x) > deadZone.x)
        {
            // When the target already moves the way the camera must correct, the weight eases
            // toward 2, which enlarges the x step.
            if (Vector3.Dot(velocityXZ, correctionalForceX) > 0)
            {
                funnyAdjust = Mathf.SmoothDamp(funnyAdjust, 2f, ref funnyAdjustVelocity, 0.1f, float.MaxValue, Time.deltaTime);
            }
            if (distanceZ >= 0 && distanceZ < clipDistance)
            {
                velocityXZ = new Vector3(Target.GetComponent<Rigidbody>().velocity.x, 0f, Target.GetComponent<Rigidbody>().velocity.z);
                fixedLerpDist = Vector3.Distance(transform.position, Target.position);
                moveX = (Mathf.Sign(direction.x) * (Mathf.Abs(direction.x) - deadZone.x));
                lerpDistX = moveX > 0 ? -(moveX / (fixedLerpDist - deadZone.x - clipDistance)) : (Mathf.Abs(moveX) / (fixedLerpDist - deadZone.x - clipDistance));
                funnyAdjust = moveX > 0 ? 1 - lerpDistX : 1 - Mathf.Abs(lerpDistX);
                adjustedPosition.x = Mathf.Lerp(adjustedPosition.x, adjustedPosition.x + moveX, Time.fixedDeltaTime * funnyAdjust * 9f);
            }
            else
            {
                // Moves by the share 0.04 × 1.25 × 9 = 0.45 of the excess, so a 2-unit excess
                // moves 0.9.
                adjustedPosition.x = Mathf.Lerp(adjustedPosition.x, adjustedPosition.x + moveX, Time.fixedDeltaTime * funnyAdjust * 9f);
                
            }
            adjustedPosition.z = desiredPosition.z + direction.z;
        }
        else
        {
            adjustedPosition.z = desiredPosition.z + direction.z;
        }

        // With gravity (0,-9.81,0), the ray starts 9.81 above the point if the target rose since
        // the last call and 9.81 below otherwise, 3 units behind the camera's z.
        float yFollower =  diffy < 0 ? -Physics.gravity.y : Physics.gravity.y;
        if (Physics.Raycast(new Vector3(adjustedPosition.x, adjustedPosition.y + yFollower, transform.position.z-3f), Vector3.down, out RaycastHit info))
        {
            // A hit on anything that is neither part of the target nor a trigger lifts the camera
            // 0.025 above its current height; otherwise the follow height stays.
            if (!(info.transform.IsChildOf(Target) || info.collider.isTrigger))
            {
                adjustedPosition.y = transform.position.y + 0.025f;
            }
        }

        // Reuses desiredPosition as the dolly's local offset. It lerps from the unit direction
        // toward that direction scaled by the z gap capped at 1.5, plus one unit back, by
        // fixedDeltaTime × fixedDuration.
        desiredPosition = Vector3.Lerp(direction.normalized, Mathf.Clamp(distanceZ, 0, fixedDurationTarget)* direction.normalized + Vector3.back, Time.fixedDeltaTime * fixedDuration);
        Vector3 targetRenderPosition = new Vector3(0f, Target.position.y, Target.position.z);
        targetRenderPosition.x = desiredPosition.x;
        // The nearer the offset's length is to 1.5, the more the dolly takes the target's height
        // and z, keeping the offset's x.
        targetTransform.localPosition = Vector3.Lerp(desiredPosition, targetRenderPosition, Mathf.Clamp(desiredPosition.magnitude / fixedDurationTarget, 0, 1));

        prevY = target.y;
        return Vector3.Lerp(transform.position, adjustedPosition, RunDelegates.camSmoothing);
    }

    /// <summary>
    /// Until this runs, Target is null and Update returns at once.
    /// </summary>
    public void SetTarget(Transform target)
    {
        Target = target;
        targetTransform = CameraController.instance.RunningCameraDolly.transform;
        // Targets carrying MainCharacterController get testSetting, any other the Default setting; both are forced.
        bool isKid = target.GetComponent<MainCharacterController>() != null;
        if (isKid)
        {
            SetSetting(testSetting, isKid, true);
        }
        else
        {
            SetSetting(FollowerSetting.FollowerSettingType.Default,isKid,true);
        }
    }

    /// <summary>
    /// With no current setting the type is applied at once. Otherwise a LockToPlayer setting turns
    /// away non-player requests unless forced. An unknown type yields null, which the overload
    /// ignores.
    /// </summary>
    public static void SetSetting(FollowerSetting.FollowerSettingType type, bool isPlayer, bool force = false)
    {
        if(!instance.currentSetting)
        {
            SetSetting(instance.GetSetting(type), force);
            return;
        }
            
        if ((instance.currentSetting.setter == FollowerSetting.FollowerSettingType.LockToPlayer && !isPlayer) && !force)
            return;

        SetSetting(instance.GetSetting(type),force);
    }

    /// <summary>
    /// Same lock but with no force override; a type found neither in the setting nor in the common
    /// list does nothing.
    /// </summary>
    public static void SetSignal(FollowerSignal.SignalType type, bool isPlayer)
    {
        if ((instance.currentSetting.setter == FollowerSetting.FollowerSettingType.LockToPlayer && !isPlayer))
            return;

        FollowerSignal signal = instance.GetSignal(type, instance.currentSetting);

        if (signal == null)
        {
            return;
        }

        instance.SetSignal(signal);
    }

    public static void ResetSignal()
    {
        if (instance.currentSignal.index >= 0)
        {
            instance.RemoveSignaling();
        }
    }

    /// <summary>
    /// Uses signals[3 + direction]: -1 picks index 2 and 1 picks index 4.
    /// </summary>
    public static void LaneSwap(int direction, bool isPlayer = true)
    {
        if (instance.currentSetting == null || (instance.currentSetting.setter == FollowerSetting.FollowerSettingType.LockToPlayer && !isPlayer))
            return;

        instance.SetSignal(instance.currentSetting.signals[3 + direction]);
    }

    public static void ResetDefault()
    {
        SetSetting(instance.GetSetting(FollowerSetting.FollowerSettingType.Default));
    }

    /// <summary>
    /// Ignores null or None, and any type containing every bit of the current setter. Unless
    /// forced, a lower priority than the current one is queued. Otherwise the setting becomes
    /// current and takes its impulse source and fixedDuration. It then either passes on to its
    /// transition with the same force or, without one, switches to Follow and fills
    /// currentFollower.
    /// </summary>
    public static void SetSetting(FollowerSetting setting, bool force = false)
    {
        if (setting == null || setting.type == FollowerSetting.FollowerSettingType.None)
            return;

        if (instance.currentSetting != null && (setting.type & instance.currentSetting.setter) == instance.currentSetting.setter)
        {
            return;
        }

        if (!force)
        {
            if (instance.currentSetting != null && instance.currentSetting.priority > setting.priority)
            {
                instance.queuedSetting = setting;
                return;
            }
        }

        instance.impulseSource = setting.impulseSource;
        instance.fixedDuration = setting.fixedDuration;

        instance.currentSetting = setting;

        if (!setting.transition)
        {
            instance.SetState(FollowerState.Follow);
            instance.currentFollower = new FollowerInfo()
            {
                position = setting.position,
                rotation = setting.rotation,
                fov = setting.fov
            };
            return;
        }

        SetSetting(instance.currentSetting.transition, force);
    }


    /// <summary>
    /// myCamera is the first CinemachineVirtualCamera found in the scene, and cam only lends its
    /// field of view. Clearing currentSetting lets the forced re-apply pass the same-setter check.
    /// </summary>
    public void SetCamera(CinemachineVirtualCamera cam)
    {
        myCamera = FindObjectOfType<CinemachineVirtualCamera>();
        var currentSettingCpy = currentSetting;
        currentSetting = null;
        myCamera.m_Lens.FieldOfView = cam.m_Lens.FieldOfView;
        SetSetting(currentSettingCpy, true);
    }

    /// <summary>
    /// First setting with exactly this type, or null.
    /// </summary>
    public FollowerSetting GetSetting(FollowerSetting.FollowerSettingType type)
    {
        for (int i = 0; i < settings.Length; i++)
            if (settings[i].type == type)
                return settings[i];
        return null;
    }

    /// <summary>
    /// The setting's own signal of that type, else the follower's common one.
    /// </summary>
    public FollowerSignal GetSignal(FollowerSignal.SignalType type, FollowerSetting setting)
    {
        if (setting != null && setting.signals != null)
            foreach (FollowerSignal signal in setting.signals)
                if (signal != null && signal.type == type)
                    return signal;
        foreach (FollowerSignal signal in signals)
            if (signal != null && signal.type == type)
                return signal;
        return null;
    }

    /// <summary>
    /// Moves the camera along the signal's path of the current setting, for the setting's exit time.
    /// </summary>
    public void SetSignal(FollowerSignal signal)
    {
        // Only signals in the current setting's own array with at least two points start. A
        // positive signalData.time overrides the setting's exitTime, and reverse starts at 0, so
        // the sine path is used.
        int index = currentSetting.signals == null ? -1 : System.Array.IndexOf(currentSetting.signals, signal);
        if (index < 0 || signal.points == null || signal.points.Length < 2)
            return;
        currentSignal = new SignalInfo { index = index, rotationDirection = transform.forward };
        currentExitTime = signal.signalData.time > 0f ? signal.signalData.time : currentSetting.exitTime;
        SetState(FollowerState.Path);
    }

    public void RemoveSignaling()
    {
        currentSignal.index = -1;
        SetState(FollowerState.Follow);
    }

    /// <summary>
    /// Per-signal progress. Reverse 1 selects the cosine path, and positionDirection holds Euler
    /// angles applied after the signal's rotation.
    /// </summary>
    private struct SignalInfo
    {
        public int index;
        public float timeElapsed;
        public Vector3 positionDirection;
        public Vector3 rotationDirection;
        public int reverse;
    }

    private struct FollowerInfo
    {
        public Vector3 position;
        public Quaternion rotation;
        public float fov;
    }
}
