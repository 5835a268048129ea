using UnityEngine;

/// <summary>
/// Base for one movement state. Live play drives OnStateEnter, Tick and OnStateExit, and ghost
/// replay drives the Playback* methods and SimulatePlayback. The virtual hooks do nothing unless a
/// state overrides them.
/// </summary>
public abstract class BasicRunnerState
{
    protected BasicRunnerController movementController;
    protected GhostPlaybackController ghostController;
    protected Enums.MOVEMENTSTATE id;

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

    /// <summary>
    /// Returns the capsule position relative to its parent, not its world position.
    /// </summary>
    public Vector3 GetControllerPosition()
    {
        return movementController.CapsuleTransform.localPosition;
    }

    public Vector3 GetGhostPosition()
    {
        return ghostController.CapsuleTransform.localPosition;
    }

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
    public BasicRunnerState CurrentState { get; private set; }

    protected BasicRunnerState[] states;

    public void Initialize(Enums.MOVEMENTSTATE startingState, BasicRunnerController movementController)
    {
        // One slot per enum value, indexed by the cast value, so MOVEMENTSTATE values must run
        // 0..N-1 without gaps. Any value not assigned below stays null.
        states = new BasicRunnerState[System.Enum.GetValues(typeof(Enums.MOVEMENTSTATE)).Length];

        states[(int) Enums.MOVEMENTSTATE.IDLE] =
            new IdleState(Enums.MOVEMENTSTATE.IDLE, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.RUN] =
            new RunState(Enums.MOVEMENTSTATE.RUN, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.LANECHANGE] =
            new LaneChangeState(Enums.MOVEMENTSTATE.LANECHANGE, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.SLIDE] =
            new SlideState(Enums.MOVEMENTSTATE.SLIDE, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.JUMP] =
            new JumpState(Enums.MOVEMENTSTATE.JUMP, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.RAMPWALK] =
            new RampWalkState(Enums.MOVEMENTSTATE.RAMPWALK, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.DEAD] = new DeadState(Enums.MOVEMENTSTATE.DEAD, movementController, movementController);
        states[(int) Enums.MOVEMENTSTATE.LIFTBOUNCE] = new BounceLandState(Enums.MOVEMENTSTATE.LIFTBOUNCE, movementController, movementController);

        // The starting state is entered at once, so the controller must be ready to use before
        // Initialize runs.
        CurrentState = states[(int) startingState];
        CurrentState.OnStateEnter();
    }

    /// <summary>
    /// Builds the same table as Initialize for replay, passing null where Initialize passes the
    /// live controller. States therefore have to branch on which controller is set.
    /// </summary>
    public void InitializeGhost(Enums.MOVEMENTSTATE startingState, GhostPlaybackController ghostPlaybackController)
    {
        states = new BasicRunnerState[System.Enum.GetValues(typeof(Enums.MOVEMENTSTATE)).Length];

        states[(int) Enums.MOVEMENTSTATE.IDLE] = new IdleState(Enums.MOVEMENTSTATE.IDLE, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.RUN] = new RunState(Enums.MOVEMENTSTATE.RUN, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.LANECHANGE] =
            new LaneChangeState(Enums.MOVEMENTSTATE.LANECHANGE, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.SLIDE] = new SlideState(Enums.MOVEMENTSTATE.SLIDE, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.JUMP] = new JumpState(Enums.MOVEMENTSTATE.JUMP, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.RAMPWALK] =
            new RampWalkState(Enums.MOVEMENTSTATE.RAMPWALK, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.DEAD] = new DeadState(Enums.MOVEMENTSTATE.DEAD, null, ghostPlaybackController);
        states[(int) Enums.MOVEMENTSTATE.LIFTBOUNCE] = new BounceLandState(Enums.MOVEMENTSTATE.LIFTBOUNCE, null, ghostPlaybackController);
        
        
        CurrentState = states[(int) startingState];
        CurrentState.OnStateEnter();
    }

    public Enums.MOVEMENTSTATE GetCurrentState()
    {
        return CurrentState.StateID;
    }

    /// <summary>
    /// Swaps the state without calling OnStateExit or OnStateEnter on either state. Callers run
    /// those hooks themselves.
    /// </summary>
    public void SetCurrentState(Enums.MOVEMENTSTATE enumKey)
    {
        CurrentState = states[(int) enumKey];
    }

    /// <summary>
    /// Forwarded only to the current state, and the base state ignores it.
    /// </summary>
    public void OnRamp(bool value)
    {
        CurrentState.OnRamp(value);
    }
}
