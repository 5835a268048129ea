/*
 * Defines the shared base for the runner's movement states and a machine that holds one instance
 * of each state in an array indexed by the MOVEMENTSTATE value. The machine is built either for
 * the live runner through Initialize or for a replay ghost through InitializeGhost. Both paths
 * create the states, give each one a reference back to the machine, and enter the starting state.
 * A state reads its body, settings and animator from whichever controller it was given, preferring
 * the live one. Switching with SetCurrentState only swaps references, so callers run the exit and
 * enter hooks themselves.
 */
using UnityEngine;

/// <summary>
/// Subclasses override only the hooks they react to; every virtual input, physics, pause and
/// playback hook here is empty by default.
/// </summary>
public abstract class BasicRunnerState
{
    protected BasicRunnerController movementController;
    protected GhostPlaybackController ghostController;
    protected Enums.MOVEMENTSTATE id;
    protected BasicRunnerStateMachine machine;

    // The live table passes the runner in both slots; only a GhostPlaybackController counts as ghost.
    protected BasicRunnerState(Enums.MOVEMENTSTATE id, BasicRunnerController movementController, MonoBehaviour ghost)
    {
        this.id = id;
        this.movementController = movementController;
        ghostController = ghost as GhostPlaybackController;
        // A state counts as a ghost exactly when it has no live controller, whatever the ghost
        // slot holds.
        isGhost = movementController == null;
    }

    public void SetMachine(BasicRunnerStateMachine machine)
    {
        this.machine = machine;
    }

    /// <summary>
    /// Prefers the live controller and falls back to the ghost, so at least one of the two must be
    /// set or this throws.
    /// </summary>
    protected Transform Body => movementController != null ? movementController.transform : ghostController.transform;

    protected BasicRunnerController.BasicRunnerSettings RunnerSettings =>
        movementController != null ? movementController.Settings : ghostController.Settings;

    /// <summary>
    /// Searched anew on each access, with inactive children included, so states keep the result in
    /// a field on entry.
    /// </summary>
    protected Animator RunnerAnimator => Body.GetComponentInChildren<Animator>(true);

    // Lane indices run from LevelController.MinLane with the middle lane at 1.
    protected static float LaneX(int lane)
    {
        // For example, lane 2 becomes Enums.LANE value 1 before the lookup.
        return LevelController.GetLaneXPos((Enums.LANE) (lane - 1));
    }

    public abstract void OnStateEnter();
    public abstract void Tick();
    public abstract void OnStateExit();

    public Enums.MOVEMENTSTATE StateID => id;

    public virtual bool InProgress { get; protected set; }
    public virtual Vector3 stateEnterPos { get; protected set; }
    public virtual bool MoveLeftBlocked { get; protected set; }
    public virtual bool MoveRightBlocked { get; protected set; }

    public virtual void LateTick()
    {
    }

    public virtual void PhysicsUpdate()
    {
    }

    public virtual void Resume()
    {
    }

    public virtual void Pause()
    {
    }

    public virtual void OnRamp(bool value)
    {
    }

    public virtual void RequestLaneChange()
    {
    }

    public virtual void RequestStateFinish()
    {
    }

    public virtual void RequestSlide()
    {
    }

    public virtual void RequestJump()
    {
    }

    public virtual void CheckHit(RaycastHit hit)
    {
    }

    public Vector3 GetControllerPosition()
    {
        // Needs the live controller; returns the capsule's position relative to its parent.
        return movementController.CapsuleTransform.localPosition;
    }

    public Vector3 GetGhostPosition()
    {
        // Needs the ghost controller to be set.
        return ghostController.CapsuleTransform.localPosition;
    }

    /// <summary>
    /// Set once in the constructor from the live-controller slot.
    /// </summary>
    public bool isGhost;

    public virtual void RecordEvent(sbyte eventIndex)
    {
    }

    public virtual void SimulatePlayback(float deltatime)
    {
    }

    public virtual void PlaybackOnStateEnter()
    {
    }
    
    public virtual void PlaybackOnStateExit()
    {
    }
    
    public virtual void EnableStatePhaseFlag(sbyte flag)
    {
    }
    
    public virtual void ClearStatePhaseFlag(sbyte flag)
    {
    }
}

public class BasicRunnerStateMachine
{
    /// <summary>
    /// Null until Initialize or InitializeGhost runs.
    /// </summary>
    public BasicRunnerState CurrentState { get; private set; }
    /// <summary>
    /// Null until the first SetCurrentState call.
    /// </summary>
    private BasicRunnerState previousState;

    protected BasicRunnerState[] states;

    public void Initialize(Enums.MOVEMENTSTATE startingState, BasicRunnerController movementController)
    {
        // One slot per enum member, indexed by the member's integer value; an enum value at or
        // above the member count would throw here and in GetState.
        states = new BasicRunnerState[System.Enum.GetValues(typeof(Enums.MOVEMENTSTATE)).Length];

        // The live runner is passed in both slots, so every state built here has isGhost false.
        states[(int) Enums.MOVEMENTSTATE.Idle] =
            new IdleState(Enums.MOVEMENTSTATE.Idle, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Running] =
            new RunState(Enums.MOVEMENTSTATE.Running, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.LaneChange] =
            new LaneChangeState(Enums.MOVEMENTSTATE.LaneChange, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Sliding] =
            new SlideState(Enums.MOVEMENTSTATE.Sliding, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Jumping] =
            new JumpState(Enums.MOVEMENTSTATE.Jumping, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.RampWalk] =
            new RampWalkState(Enums.MOVEMENTSTATE.RampWalk, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Dead] = new DeadState(Enums.MOVEMENTSTATE.Dead, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.BounceLand] = new BounceLandState(Enums.MOVEMENTSTATE.BounceLand, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Stumble] = new StumbleState(Enums.MOVEMENTSTATE.Stumble, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.Dropping] = new DroppingState(Enums.MOVEMENTSTATE.Dropping, movementController, movementController);

        // Slots with no state stay null and are skipped; every state gets the machine before the
        // starting state's OnStateEnter runs.
        foreach (var state in states)
            state?.SetMachine(this);

        CurrentState = states[(int) startingState];
        // Only the starting state is entered, and previousState stays null.
        CurrentState.OnStateEnter();
    }

    public void InitializeGhost(Enums.MOVEMENTSTATE startingState, GhostPlaybackController ghostPlaybackController)
    {
        states = new BasicRunnerState[System.Enum.GetValues(typeof(Enums.MOVEMENTSTATE)).Length];

        // Only the ghost slot is filled, so every state built here has isGhost true.
        states[(int) Enums.MOVEMENTSTATE.Idle] = new IdleState(Enums.MOVEMENTSTATE.Idle, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.Running] = new RunState(Enums.MOVEMENTSTATE.Running, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.LaneChange] =
            new LaneChangeState(Enums.MOVEMENTSTATE.LaneChange, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.Sliding] = new SlideState(Enums.MOVEMENTSTATE.Sliding, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.Jumping] = new JumpState(Enums.MOVEMENTSTATE.Jumping, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.RampWalk] =
            new RampWalkState(Enums.MOVEMENTSTATE.RampWalk, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.Dead] = new DeadState(Enums.MOVEMENTSTATE.Dead, null, ghostPlaybackController);
        // Stumble and Dropping get no ghost instance, so GetState returns null for them and
        // SetCurrentState with either leaves CurrentState null.
        states[(int) Enums.MOVEMENTSTATE.BounceLand] = new BounceLandState(Enums.MOVEMENTSTATE.BounceLand, null, ghostPlaybackController);
        
        
        foreach (var state in states)
            state?.SetMachine(this);
        CurrentState = states[(int) startingState];
        CurrentState.OnStateEnter();
    }

    public BasicRunnerState GetPreviousState()
    {
        return previousState;
    }

    public BasicRunnerState GetState(Enums.MOVEMENTSTATE enumKey)
    {
        return states[(int) enumKey];
    }

    public Enums.MOVEMENTSTATE GetCurrentState()
    {
        return CurrentState.StateID;
    }

    /// <summary>
    /// Swaps the current state and records the old one, but calls neither OnStateExit nor
    /// OnStateEnter; the caller runs those around this call.
    /// </summary>
    public void SetCurrentState(Enums.MOVEMENTSTATE enumKey)
    {
        previousState = CurrentState;
        CurrentState = states[(int) enumKey];
    }

    /// <summary>
    /// Forwards to the active state only; states not in use do not see ramp changes.
    /// </summary>
    public void OnRamp(bool value)
    {
        CurrentState.OnRamp(value);
    }
}
