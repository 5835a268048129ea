/*
 * Drives a companion character that is dropped in beside the player, carried along, and later
 * lifted out at a spot found ahead on the navigation mesh. ResetRoto and InitSettings must run
 * before Init, because Init reads the player transform and the runner settings they store. Init
 * launches SafeSpotFinder. It waits until the Front flag is clear, then moves a candidate point
 * forward each frame until the NavMesh and a hole check accept it, and then fires the Lifting
 * trigger. Meanwhile GradualAvoidance, started through Global.offAvoidance, calls CheckForwardHit
 * every frame to refresh the hit fields and ObstacleOnDirection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using MEC;
using HighlightPlus;
using static BasicRunnerController;
using Prirarix.Base;

public class RotoNPC : MonoBehaviour
{
    /// <summary>
    /// Bit flags for where obstacles were found: Up is 2, Front 4 and Down 8. All is -1, so it
    /// shares a bit with every flag.
    /// </summary>
    [System.Flags]
    public enum BlockedDirection
    {
        None = 0,
        Up = 1 << 1,
        Front = 1 << 2,
        Down = 1 << 3,
        All = -1,
        COUNT = 0
    }
    [System.NonSerialized] private Animator rotoAnimator;
    [System.NonSerialized] private Transform rotoTransform;
    [System.NonSerialized] private Transform playerTransform;
    public Transform rotoMasterBoneTransform;
    [System.NonSerialized] private float deactivationDistZBehind;
    [System.NonSerialized] public Vector3 rotoRootDefaultTransform;
    [System.NonSerialized] private bool fadeAway;
    /// <summary>
    /// Update pins the object here while the animator is outside a Tag_Idle state; Init sets it to
    /// the player's position.
    /// </summary>
    [System.NonSerialized] public Vector3 rotoCurrentPos;
    [System.NonSerialized] public Vector3 safeSpot;
    [System.NonSerialized] Vector3 Movement;
    [System.NonSerialized] private float fadeAwaySmoothTime;
    [System.NonSerialized] public Vector3 fadeAwaySpeed;
    [System.NonSerialized] public Vector3 safeMovement;
    [System.NonSerialized] public bool upHit;
    [System.NonSerialized] public bool forwardHit;
    [System.NonSerialized] public bool directforwardHit;
    [System.NonSerialized] public bool directUpHit;
    [System.NonSerialized] public bool downHit;
    [System.NonSerialized] public float frontHitDistance;
    [System.NonSerialized] public float bottomHitDistance;
    [System.NonSerialized] Vector3 avoidanceDeltaPos;
    [System.NonSerialized] public bool safeSpotFound;
    /// <summary>
    /// Search offsets for SafeSpotFinder: the candidate's world x, and its z ahead of the player.
    /// Init loads them from settings.xMax and zMax, and zIteration grows by zIncrement on each
    /// rejected frame.
    /// </summary>
    [System.NonSerialized] int xIteration, zIteration;
    [System.NonSerialized] private Vector3 liftingSpot;
    [System.NonSerialized] BasicRunnerController.BasicRunnerSettings settings;

    static readonly int rotoLiftingID = Animator.StringToHash("Lifting");
    static readonly int turnID = Animator.StringToHash("Turn");
    static readonly int initID = Animator.StringToHash("RotoInit");
    static readonly int rotoDropID = Animator.StringToHash("RotoDrop");
    static readonly int laneChangeID = Animator.StringToHash("LaneChange");
    static readonly int laneChangeDirectionID = Animator.StringToHash("LaneChangeDirection");
    static readonly int carryLoopID = Animator.StringToHash("CarryLoop");

    [System.NonSerialized] CoroutineHandle ObstacleAvoidanceHandle;
    [System.NonSerialized] public BlockedDirection ObstacleOnDirection;

    /// <summary>
    /// Set by ResetRoto; while it is true, CheckForwardHit casts no rays and Down stays cleared.
    /// </summary>
    [System.NonSerialized] private bool isGhost = false;

    private void Awake()
    {
        rotoAnimator = GetComponentInChildren<Animator>();
    }

    private void Start()
    {
        // Each raise of the event starts a new GradualAvoidance and overwrites the stored handle,
        // so DropAndFadeAway kills only the latest run.
        Global.offAvoidance += StartAvoidance;
    }

    private void Update()
    {
        if (!rotoAnimator.GetCurrentAnimatorStateInfo(0).IsTag("Tag_Idle"))
        {
            transform.position = rotoCurrentPos;
        }
    }

    public void Init()
    {
        // Blanks every stepOffset entry equal to this object's name; the array keeps its length.
        for (int i = 0; i < playerTransform.GetComponent<BasicRunnerController>().m_Controller.stepOffset.Length; i++) {
            if (playerTransform.GetComponent<BasicRunnerController>().m_Controller.stepOffset[i] == gameObject.name) 
            {
                playerTransform.GetComponent<BasicRunnerController>().m_Controller.stepOffset[i] = null;
            }
        }
        transform.parent = null;
        rotoAnimator.ResetTrigger(laneChangeID);
        rotoAnimator.ResetTrigger(turnID);
        rotoAnimator.SetTrigger(initID);

        rotoTransform.position = playerTransform.position;
        rotoTransform.rotation = Quaternion.identity;

        rotoCurrentPos = rotoTransform.position;

        rotoMasterBoneTransform.position = playerTransform.position;
        rotoMasterBoneTransform.rotation = Quaternion.identity;
        rotoMasterBoneTransform.localScale = Vector3.one;

        deactivationDistZBehind = Vector3.Distance(playerTransform.position, transform.position);

        rotoAnimator.speed = playerTransform.GetComponent<BasicRunnerController>().m_Controller.forwardSpeed;
        // The coroutine reads xIteration and zIteration only after its first one-frame wait, so
        // the assignments just below still apply to the first candidate. Casting to int drops
        // fractions, so an xMax of 3.7 gives 3.
        Timing.RunCoroutine(SafeSpotFinder());

        safeSpotFound = false;
        xIteration = (int)settings.xMax;
        zIteration = (int)settings.zMax;
    }

    public void StartAvoidance()
    {
        ObstacleAvoidanceHandle = Timing.RunCoroutine(GradualAvoidance());
    }

    /// <summary>
    /// Puts the object 15 units above the drop point, facing the player's yaw, parented to the
    /// player, with its colliders, highlight and particles off. It stores the player transform and
    /// rotoTransform that Init, InitSettings and CheckForwardHit use. If the player's controller is
    /// not dancing, it also starts the dance, reports the grab and becomes Global.rotoBear.
    /// </summary>
    public void ResetRoto(Vector3 playerDropPosition, Transform playerTransform, bool ghost = false)
    {
        isGhost = ghost;
        upHit = false;
        forwardHit = false;
        downHit = false;
        ObstacleOnDirection = BlockedDirection.None;
        this.playerTransform = playerTransform;
        
        GetComponentInChildren<HighlightEffect>().enabled = false;
        foreach (Collider comp in rotoMasterBoneTransform.GetComponentsInChildren<Collider>())
        {
            comp.enabled = false;
        }
        foreach (var p in rotoAnimator.GetComponentsInChildren<ParticleSystem>())
        {
            p.Clear();
            p.gameObject.SetActive(false);
        }
        transform.localScale = Vector3.one;
        transform.position = playerDropPosition + new Vector3(0, 15f, 0);
        transform.rotation = Quaternion.Euler(0f, playerTransform.rotation.eulerAngles.y, 0f);
        rotoTransform = transform;
        rotoMasterBoneTransform.parent = null;
        rotoMasterBoneTransform.localPosition = rotoRootDefaultTransform;
        rotoRootDefaultTransform = rotoMasterBoneTransform.localPosition;
        rotoAnimator.enabled = true;
        // Assigning parent keeps the world position just set; the object then travels with the
        // player until Init detaches it.
        transform.parent = playerTransform;
        rotoAnimator.avatar = playerTransform.GetComponent<BasicRunnerController>().rotoAnimator.avatar;
        rotoMasterBoneTransform.localRotation = Quaternion.identity;
        
        if (!playerTransform.GetComponent<BasicRunnerController>().m_Controller.isDancing)
        {
            playerTransform.GetComponent<Global>()?.GetComponent<Dancing>()?.Dance(true, GetComponent<RotoNPC>());
            playerTransform.GetComponent<BasicRunnerController>().RotoGrabbed(this);
            Global.rotoBear = this;
            
        }
        fadeAway = false;
        safeSpotFound = false;
    }

    /// <summary>
    /// Needs playerTransform from ResetRoto; m_Controller supplies the xMax, yMax, zMax and
    /// zIncrement that the search reads.
    /// </summary>
    public void InitSettings(Vector3 fadingMovement)
    {
        fadeAwaySpeed = fadingMovement;
        Movement = fadeAwaySpeed;
        settings = playerTransform.GetComponent<BasicRunnerController>().m_Controller;
    }

    /// <summary>
    /// Places the object 15 units above the player and parents it with zero local rotation, so it
    /// faces the player's way; returns the master bone.
    /// </summary>
    public Transform RotoActivation()
    {
        rotoMasterBoneTransform.position = playerTransform.position;
        rotoMasterBoneTransform.localPosition = rotoRootDefaultTransform;
        
        transform.position = playerTransform.position + new Vector3(0, 15f, 0);
        transform.SetParent(playerTransform);
        transform.localRotation = Quaternion.identity;
        return rotoMasterBoneTransform;
    }

    /// <summary>
    /// Detaches the object and its bone, stops the animator and the avoidance coroutine, and
    /// unhooks the lane-disable handler; fadeAway also stops CheckForwardHit calls.
    /// </summary>
    public void DropAndFadeAway()
    {
        transform.parent = null;
        rotoMasterBoneTransform.parent = null;
        rotoMasterBoneTransform.localScale = Vector3.one;
        fadeAway = true;
        rotoAnimator.enabled = false;
        Timing.KillCoroutines(ObstacleAvoidanceHandle);
        Global.onDisableLane -= playerTransform.GetComponent<Global>().OnLaneDisable;
    }

    public void PlayLaneChangeAnimation(float direction)
    {
        rotoAnimator.SetFloat(laneChangeDirectionID, direction);
        // Resetting Turn first keeps an earlier Turn from firing after the lane change.
        rotoAnimator.ResetTrigger(turnID);
        rotoAnimator.SetTrigger(laneChangeID);
        rotoMasterBoneTransform.rotation = Quaternion.identity;
    }

    /// <summary>
    /// Clears the four other triggers, so Turn is the only one pending.
    /// </summary>
    public void Turn()
    {
        rotoAnimator.ResetTrigger(laneChangeID);
        rotoAnimator.ResetTrigger(rotoDropID);
        rotoAnimator.ResetTrigger(rotoLiftingID);
        rotoAnimator.ResetTrigger(carryLoopID);
        rotoAnimator.SetTrigger(turnID);
    }

    /// <summary>
    /// Moves the object 10 units below the player, detached and with its animator off. It returns
    /// to the pool as its name plus "_Walking" only when the player has a Global component and this
    /// instance is not Global.rotoBear.
    /// </summary>
    private void DeactivateRoto()
    {
        rotoAnimator.ResetTrigger(rotoLiftingID);
        rotoAnimator.speed = 1;
        transform.parent = null;
        rotoAnimator.enabled = false;
        transform.position = playerTransform.position - new Vector3(0, 10f, 0);
        if (playerTransform.GetComponent<Global>() != null && Global.rotoBear != GetComponent<RotoNPC>())
        {
            ObjectPool.Push(this.name + "_Walking", this.gameObject);
        }

    }

    /// <summary>
    /// Returns false only while layer 0 is in a Tag_Idle state past 80% of its normalized time; any
    /// other case gives true.
    /// </summary>
    public bool RotoTurnAnimFinished()
    {
        bool result = true;
        if (rotoAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.8f &&
            rotoAnimator.GetCurrentAnimatorStateInfo(0).IsTag("Tag_Idle"))
        {
            result = false;
        }
        return result;
    }
    
    public float GetForwardHitObstacleHeight()
    {
        if (directforwardHit)
        {
            RaycastHit hitObject;
            // The ray has no layer mask or length limit, so it reports the height of the first
            // thing along world +z. With no hit, or without directforwardHit, the object's own
            // height is returned.
            if (Physics.Raycast(transform.position + Vector3.up * 1.5f, Vector3.forward, out hitObject))
            {
                return hitObject.point.y;
            }
        }
        return transform.position.y;
    }

    /// <summary>
    /// True when any requested bit is set. With Front and Down set, asking for Front or for All
    /// gives true, asking for Up gives false, and None always gives false.
    /// </summary>
    public bool GetBlockedDirection(BlockedDirection direction)
    {
        return (ObstacleOnDirection & direction) != BlockedDirection.None;
    }

    private void SafeLiftingPositionFound(Vector3 pos)
    {
        safeSpot = pos;
        safeSpotFound = true;
        rotoAnimator.SetTrigger(rotoLiftingID);
    }

    /// <summary>
    /// Casts 5-unit rays along world +z and a 3-unit ray downward against the Obstacles layer. Does
    /// nothing until ResetRoto has set rotoTransform.
    /// </summary>
    public void CheckForwardHit()
    {
        if (rotoTransform != null)
        {
            if (!isGhost)
            {
                if (Physics.Raycast(transform.position + Vector3.up * 0.5f, Vector3.forward, out RaycastHit hitForward, 5f, 1 << Layers.Obstacles))
                {
                    frontHitDistance = hitForward.distance;
                    directforwardHit = hitForward.distance <= 5f; 
                    forwardHit = true;
                    // Plain assignment also clears Up and Down; the casts below set them again, so
                    // the flags end up matching this frame's hits.
                    ObstacleOnDirection = BlockedDirection.Front;
                }
                else
                {
                    ObstacleOnDirection &= ~BlockedDirection.Front;
                    forwardHit = false;
                    directforwardHit = false; 
                }
                if (Physics.Raycast(transform.position + Vector3.up, Vector3.forward, out RaycastHit hitUp, 5f, 1 << Layers.Obstacles))
                {
                    directUpHit = hitUp.distance <= 5f;
                    upHit = true;
                    ObstacleOnDirection |= BlockedDirection.Up;
                }
                else
                {
                    ObstacleOnDirection &= ~BlockedDirection.Up;
                    upHit = false;
                    directUpHit = false; 
                }
            }
            else
            {
                // A ghost keeps its earlier forwardHit, upHit and their flags; only the direct-hit
                // fields are cleared.
                directforwardHit = false; 
                directUpHit = false; 
            }
            // Starting 1 unit up, the 3-unit ray reaches 2 units below the object.
            if (!isGhost && Physics.Raycast(transform.position + Vector3.up, Vector3.down, out RaycastHit hitBottom, 3f, 1 << Layers.Obstacles))
            {
                downHit = true;
                ObstacleOnDirection |= BlockedDirection.Down;
            }
            else
            {
                ObstacleOnDirection &= ~BlockedDirection.Down;
                downHit = false;
            }
        }
    }

    /// <summary>
    /// Waits until Front is clear, then each frame builds a candidate, snaps it to the Walkable
    /// area, and tests it for holes. On success it moves the master bone there, calls
    /// SafeLiftingPositionFound after 0.1 s and ends. Each failed frame pushes z further by
    /// zIncrement.
    /// </summary>
    [System.Obsolete]
    IEnumerator<float> SafeSpotFinder()
    {
        yield return Timing.WaitUntilFalse(() => GetBlockedDirection(BlockedDirection.Front));
        // Both offsets are fixed once, before the loop, and differ only in the sign of half the
        // jump height. With JumpHeight 4, player y 0, own y 0 and scale y 3, they are -1 and 3.
        float flippedJumpHeight = (-playerTransform.GetComponent<Global>().JumpHeight / 2) - playerTransform.position.y + transform.position.y + transform.localScale.y/3;
        float deltaRotoY = (playerTransform.GetComponent<Global>().JumpHeight / 2) - playerTransform.position.y + transform.position.y + transform.localScale.y/3;

        while (true)
        {
            yield return Timing.WaitForOneFrame;

            // World x becomes xIteration whatever the lane; z is the player's z plus
            // zIteration. Player (2, 0, 50), xIteration 3, zIteration 10 gives x 3, z 60.
            Vector3 currentPosition = playerTransform.position + new Vector3(-playerTransform.position.x + xIteration, flippedJumpHeight, zIteration);

            // Nearest Walkable point within twice xMax; a miss goes straight to the z step.
            if (NavMesh.SamplePosition(currentPosition, out NavMeshHit hitPointX, settings.xMax * 2, 1 << NavMesh.GetAreaFromName("Walkable")))
            {
                if (NavMesh.SamplePosition(hitPointX.position, out NavMeshHit hitPointY, settings.yMax * 2, 1 << NavMesh.GetAreaFromName("Walkable")))
                {
                    // Accepts only heights below 2, and only when the second sample, taken within
                    // twice yMax, left x unchanged.
                    if (hitPointY.position.y < 2f && Mathf.Approximately(hitPointY.position.x, hitPointX.position.x))
                    {
                        if (CheckHoleSpawn(hitPointY.position))
                        {
                            liftingSpot = hitPointY.position;
                            rotoMasterBoneTransform.position = liftingSpot + new Vector3(0f, deltaRotoY, 0f);
                            rotoMasterBoneTransform.rotation = Quaternion.identity;
                            rotoMasterBoneTransform.localPosition = rotoRootDefaultTransform;

                            // safeSpot receives liftingSpot when the 0.1 s delay ends.
                            Timing.CallDelayed(0.1f, () =>
                                SafeLiftingPositionFound(liftingSpot)
                            );

                            ObstacleOnDirection &= ~BlockedDirection.Front;

                            yield break;
                        }
                    }
                }
            }

            zIteration += settings.zIncrement;
        }
    }

    /// <summary>
    /// False as soon as the loop sees any HoleTag collider within rotoHoleCheckDistance of pos.
    /// </summary>
    private bool CheckHoleSpawn(Vector3 pos)
    {
        foreach ( Collider hit in Physics.OverlapSphere(pos, PoolingHelper.instance.rotoHoleCheckDistance, 1 << Layers.HoleTag) )
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs CheckForwardHit once per frame while the controller reports playing and
    /// DanceSimulator.DanceHandle is null. The coroutine ends when either condition fails, or at
    /// once if rotoTransform is missing.
    /// </summary>
    IEnumerator<float> GradualAvoidance()
    {
        if (rotoTransform != null)
        {
            while (playerTransform.GetComponent<BasicRunnerController>().m_Controller.playing && DanceSimulator.DanceHandle == null)
            {
                yield return Timing.WaitUntilTrue(() => playerTransform != null);
                if (fadeAway == false)
                {
                    CheckForwardHit();
                }
                yield return Timing.WaitForOneFrame;
            }    
        }
    }
}
