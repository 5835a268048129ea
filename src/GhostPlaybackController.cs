/*
 * Moves one racer's body along the track in one of three ways: it replays a recorded run from a
 * GhostDataReader, advances a racer that has no reader at its own speed, or follows the main
 * character's own transform. Init must run first: it places the body on its start line, copies the
 * main character's runner settings and starts a state machine in Running. StartPlayback then sets
 * isPlaying, and UpdateManual moves nothing until it is set. Movement state lives as bit flags in
 * movementStateFlags, which the Simulate methods set and clear and the boost, stamina and finish
 * steps read back. A static counter tracks cloaked bodies across all instances.
 */
using System;
using UnityEngine;
using Cinemachine;
using Prirarix.GhostData;
using Random = UnityEngine.Random;

public class GhostPlaybackController : CharacterController
{
    /// <summary>
    /// Each named state is one bit starting at bit 1, so flags can be combined and bit 0 is not
    /// used by any single named state.
    /// </summary>
    [Flags]
    public enum MovementStateFlags
    {
        None = 0, // 0
        Jump = 1 << 1,
        Slide = 1 << 2,
        Roll = 1 << 3,
        Quickland = 1 << 4,
        LaneChange = 1 << 5,
        Ramp = 1 << 6,
        Dead = 1 << 7,
        BoostCollision = 1 << 8,
        SpeedUpModifierChange = 1 << 9,
        OutOfStamina = 1 << 10,
        Boost = 1 << 11,
        BoostReversion = 1 << 12,
        Finishline = 1 << 13,
        MAX = 8193
    }

    [NonSerialized] public GhostDataReader MyDataReader;
    [NonSerialized] public MovementStateFlags movementStateFlags;
    [NonSerialized] public bool isPlaying;
    [NonSerialized] public bool finishlineEventIsPlaying;
    [NonSerialized] public bool isMainChar;
    [NonSerialized] public bool isLocalPlaybackTest;
    /// <summary>
    /// Start-line row for this racer, fed to GetStartPos both at Init and every time UpdateManual
    /// places a ghost.
    /// </summary>
    [NonSerialized] public int cycle;
    [NonSerialized] public long runId;
    [NonSerialized] public MainCharacterController mainCharacter;
    [NonSerialized] public float playbackFPS = 60.0f;
    [NonSerialized] public int requestedLane;
    [NonSerialized] public int currentLane;
    [NonSerialized] public int previousLane;
    [NonSerialized] public Vector3 movement;
    /// <summary>
    /// Added to Time.time in microseconds to form this racer's race clock, which is compared
    /// against recorded timestamps.
    /// </summary>
    [NonSerialized] public int timestampOffsetMicros;
    [NonSerialized] public int currentTimestampMicros;
    [NonSerialized] public Vector3 position;
    [NonSerialized] public Vector3 rotoPosition;
    [NonSerialized] public float currentMovementSpeed;
    /// <summary>
    /// Zero while visible; set from Settings.hiddenLevel by SetHidden and cleared only after
    /// hiddenCooldown has run out.
    /// </summary>
    [NonSerialized] public byte hidden;
    [NonSerialized] public int hiddenCooldown;
    public float finalPosZ { get; private set; }
    public Transform CapsuleTransform => transform;
    public int finalTime { get; private set; }
    public float CurrentMovementSpeed => currentMovementSpeed;
    /// <summary>
    /// Product of the two multipliers; for example 1.2 and 0.9 give 1.08.
    /// </summary>
    public float CurrentSpeedMultipliers => speedMultiplier * jumpModifier;
    public float SpeedBoostModifier { get => speedBoostModifier; set => speedBoostModifier = value; }

    [NonSerialized] private float moveSpeedMult = 1.0f;
    /// <summary>
    /// Weights SpeedUpModifier in SimulateBoost: at 0 the modifier has no effect, and at 1 it
    /// applies in full.
    /// </summary>
    [NonSerialized] private float boostProgress;
    [NonSerialized] private float speedMultiplier = 1.0f;
    [NonSerialized] private float speedSmoothing = 20.0f;
    [NonSerialized] private float energyDrain;
    [NonSerialized] private float boostRawValue;
    [NonSerialized] private float boostSlowDownElapsed;
    [NonSerialized] private float staminaSlowdownProgress;
    [NonSerialized] public bool outOfStamina;
    [NonSerialized] private float staminaSlowdownTime;
    [NonSerialized] private float finishlineSlowdownTime;
    [NonSerialized] public bool finishlineReached;
    [NonSerialized] private bool playFinishInstant = false;
    [NonSerialized] private float jumpProgress;
    [NonSerialized] public float jumpModifier = 1.0f;
    [NonSerialized] private float jumpStartHeight;
    [NonSerialized] private float laneChangeProgress;
    [NonSerialized] public float laneChangeStartPosX;
    [NonSerialized] public float laneChangeTargetPosX;
    [NonSerialized] public float wallRunDirection;
    [NonSerialized] public float wallRunXPos;
    [NonSerialized] public float wallRunHeight;
    [NonSerialized] public float wallRunEndXPos;
    [NonSerialized] public float wallSideJumpXMovement;
    [NonSerialized] private float speedUpModifierChangeElapsed;
    [NonSerialized] private float speedUpModifierChangeValue;
    [NonSerialized] private float speedUpModifierChangeDuration;
    [NonSerialized] private AnimationCurve speedUpModifierCurve;
    [NonSerialized] public float yMoveSpeed;
    [NonSerialized] public float mulDash;
    /// <summary>
    /// Static, so it is shared by every instance; SetHidden raises and lowers it.
    /// </summary>
    public static int CountOfCloakedGhosts;
    [NonSerialized] private float slideElapsed;
    [NonSerialized] private Vector3 rampDirection;
    [NonSerialized] public Vector3 currentZiplineStartPos;
    [NonSerialized] public Vector3 currentZiplineEndPos;
    [NonSerialized] private float targetSpeedMultiplier = 1.0f;
    [NonSerialized] private float currentGroundY;
    [NonSerialized] public bool deathAnimsStarted;
    private Renderer[] myRenderers;
    [NonSerialized] private BasicRunnerStateMachine movementSM;
    [NonSerialized] public BasicRunnerController.BasicRunnerSettings Settings;
    [NonSerialized] public float SpeedUpModifier;
    [NonSerialized] private float speedBoostModifier = 1.0f;
    [NonSerialized] private bool outOfStaminaRequestPending = false;
    private float extraSpeedFactor = 1.0f;
    private int extraCounter;

    // For Lift Up interactable handling
    [NonSerialized] public bool wasLifted;
    [NonSerialized] public Transform rotoTransform;
    [NonSerialized] public RotoNPC rotoNPC;

    // Multiplayer race
    [NonSerialized] public GhostPlayback ghostPlayback;
    [NonSerialized] private GhostPlaybackVisual visual;
    [NonSerialized] public float originalForwardSpeed;
    [NonSerialized] public bool isMultiplayer;
    [NonSerialized] public bool isMultiplayerFirst;
    [NonSerialized] public int runningCheckpoints;
    [NonSerialized] public bool runEnded;
    [NonSerialized] public float runEndedTime;
    [NonSerialized] public bool isFallen;
    [NonSerialized] public int Placement;
    /// <summary>
    /// Caches the component on first use, and Unity's overloaded null check fetches it again if the
    /// cached one was destroyed.
    /// </summary>
    public GhostPlaybackVisual Visual => visual != null ? visual : (visual = GetComponent<GhostPlaybackVisual>());
    public PlaybackMecanimBridge playbackMecanimBridge => Visual != null ? Visual.playbackMecanimBridge : null;
    public GhostPlaybackController playbackBodyMover => this;
    public float distanceRan => transform.position.z;
    /// <summary>
    /// True when this body is behind the main character along z; it needs mainCharacter, which Init
    /// sets.
    /// </summary>
    public bool isPositionFar => transform.position.z < mainCharacter.transform.position.z;

    /// <summary>
    /// Hooks the body's animator to the visual's bridge.
    /// </summary>
    public void CreateAnimationTasks()
    {
        // Takes the first Animator under this object, and it needs a GhostPlaybackVisual to supply
        // the bridge.
        playbackMecanimBridge.animator = GetComponentInChildren<Animator>();
    }

    // FPS Stuff
    [NonSerialized] private float avgDeltatime;

    private void Awake()
    {
        // Renderers are gathered once here, so renderers added later are not switched by
        // EnableVisuals.
        myRenderers = GetComponentsInChildren<Renderer>();
    }

    public void Init(GhostDataReader ghostDataReader, Enums.Character characterType, Enums.AccessoryType accessoryType, bool isMainChar, int cycle, long runId)
    {
        MyDataReader = ghostDataReader;
        mainCharacter = LevelController.instance.MainCharacterController;
        this.isMainChar = isMainChar;
        this.cycle = cycle;
        this.runId = runId;

        // The reader's index picks the lane and cycle picks the row; lane 1 is the middle of the 0
        // to 2 range the lane-change methods clamp to.
        transform.position = GetStartPos(cycle, ghostDataReader.index);
        currentLane = 1;

        Settings = mainCharacter.BasicRunner.Settings;

        movementSM = new BasicRunnerStateMachine();
        // The state machine is given this body so its states can drive the ghost; StartPlayback
        // enters its current state.
        movementSM.InitializeGhost(Enums.MOVEMENTSTATE.Running, this);

        jumpProgress = -1.0f;
        movementStateFlags = MovementStateFlags.None;

        // Acceleration timing and curve are copied from the shared settings, so later changes to
        // those settings do not reach this body.
        speedUpModifierChangeDuration = Settings.RunAccelerationDuration;
        speedUpModifierCurve = Settings.RunAccelerationCurve;

        // Keeps position in step with the transform so UpdateManual's first distance delta starts
        // from the start line.
        position = transform.position;
    }

    public bool CheckMovementStateFlag(MovementStateFlags flag)
    {
        // With a combined mask this is true when any one of its bits is set, not only when all of
        // them are.
        return (movementStateFlags & flag) > 0;
    }

    public void EnableMovementStateFlag(MovementStateFlags flag)
    {
        movementStateFlags |= flag;
    }

    public void ClearMovementStateFlag(MovementStateFlags flag)
    {
        movementStateFlags &= ~flag;
    }

    public void EnableVisuals(bool enable)
    {
        for (var i = 0; i < myRenderers.Length; i++)
        {
            myRenderers[i].enabled = enable;
        }
    }

    public void StartPlayback()
    {
        isPlaying = true;
        // Both branches activate the object, but only a non-main racer enters its state machine's
        // current state.
        if(!isMainChar)
        {
            gameObject.SetActive(true);
            movementSM.CurrentState.PlaybackOnStateEnter();
        }
        else
        {
            gameObject.SetActive(true);
        }
    }

    public void StopPlayback()
    {
        isPlaying = false;
    }

    public void GhostFinished()
    {
        isPlaying = false;
    }

    public static Vector3 GetStartPos(int cycle, int index)
    {
        Transform startingLine = LevelController.instance.StartingPosition;
        GeneralConfigsAsset.MultiplayerSettings settings = ResLoad.instance.GeneralConfigs.multiplayerSettings;
        // Lane x is LaneWidth times (index minus 1), giving -LaneWidth, 0 and +LaneWidth for
        // indexes 0, 1 and 2. Rows step back by BlockSize: with BlockSize 2, offset 3 and cycle 1,
        // z is 4 - 2 * (3 * 1 + 1) = -4, rotated by the start line and added to its position.
        return startingLine.position + startingLine.rotation * new Vector3(
            LevelController.LaneWidth * (index - 1),
            0,
            4.0f - settings.BlockSize * (settings.CyclicCharacterStartOffset * cycle + 1));
    }

    public int GetFirstEventTimestamp()
    {
        // Assumes the reader holds at least one event.
        return MyDataReader.events[0].timestampMicros;
    }

    public void ReadFinalPosZ()
    {
        // only go up to the start of the last segment to calculate the finish line distance against
        GhostPositionEntry lastPos = MyDataReader.positions[MyDataReader.positions.Length - 15];
        // The projection onto Vector3.forward keeps only the distance along the track.
        finalPosZ = Vector3.Dot(lastPos.pos, Vector3.forward);
    }

    public void SetFinalTime()
    {
        // The last recorded timestamp; UpdateManual treats a ghost whose clock passes this without
        // reaching the line as fallen.
        finalTime = MyDataReader.positions[MyDataReader.positions.Length - 1].timestampMicros;
    }

    public void UpdateCharacterRenderer(float cameraZ)
    {
        // Time.time in seconds becomes microseconds, so 2.5 s gives 2,500,000 plus the offset; the
        // cast to int wraps once the sum passes the int range, about 2147 seconds.
        currentTimestampMicros = timestampOffsetMicros + (int)(long)(Time.time * 1000000.0);

        Vector3 curTransform = new Vector3(transform.position.x, 0.0f, transform.position.z);
        // Visible only while less than 150 units behind the camera and less than 15 ahead: with
        // the camera at 100, a body at -60 is 160 behind and is switched off. Height is then
        // flattened to 0 and rotation reset.
        gameObject.SetActive(cameraZ - transform.position.z < 150.0f && transform.position.z - cameraZ < 15.0f);
        transform.SetPositionAndRotation(curTransform, Quaternion.identity);
    }

    /// <summary>
    /// One racer's frame in a race, on the race clock (timestampOffsetMicros plus the time): the player runs by
    /// itself, a bot at its own speed, a ghost along the positions its recorded run left. Crossing the finish line
    /// ends the racer's run at that time; a ghost whose record ends before the line stops there. Returns the
    /// distance moved.
    /// </summary>
    public float UpdateManual(float seconds, float cameraZ)
    {
        if (!isPlaying)
            return 0.0f;
        currentTimestampMicros = timestampOffsetMicros + (int)(long)(Time.time * 1000000.0);
        // Kept so the method can return how far this frame moved the racer.
        float lastPosZ = position.z;
        if (isMainChar)
            position = transform.position;
        else if (MyDataReader == null)
            position.z += currentMovementSpeed * seconds;
        else
            position.z = GetStartPos(cycle, MyDataReader.index).z + ReadPosZ(currentTimestampMicros);
        transform.position = position;
        // The finish check runs before the end-of-record check, so a ghost that crosses the line
        // on its last recorded frame counts as finished, not fallen.
        if (position.z >= LevelController.instance.multiplayerController.FinishLinePosZ)
        {
            runEnded = true;
            runEndedTime = currentTimestampMicros / 1000000.0f;
            GhostFinished();
            if (isMainChar)
                LevelController.instance.MultiplayerFinishlineReached();
        }
        else if (MyDataReader != null && currentTimestampMicros >= finalTime)
        {
            isFallen = true;
            GhostFinished();
        }
        // For example, from 10.0 to 10.5 this returns 0.5.
        return position.z - lastPosZ;
    }

    /// <summary>
    /// The distance along the track at a time of the recorded run, between the two positions around it.
    /// </summary>
    private float ReadPosZ(int timestampMicros)
    {
        // Scans from the first entry on every call, so the cost grows with the length of the
        // record, and at least one entry is needed.
        GhostPositionEntry[] positions = MyDataReader.positions;
        int next = 0;
        while (next < positions.Length - 1 && positions[next].timestampMicros < timestampMicros)
            next++;
        // Times before the second entry's timestamp return the first recorded z without
        // interpolation.
        if (next == 0)
            return positions[0].pos.z;
        GhostPositionEntry previous = positions[next - 1];
        // InverseLerp clamps t to 0..1, so times past the last entry hold its z. For example,
        // entries at 1,000,000 (z 10) and 1,100,000 (z 12) give z 11 at 1,050,000.
        float t = Mathf.InverseLerp(previous.timestampMicros, positions[next].timestampMicros, timestampMicros);
        return Mathf.Lerp(previous.pos.z, positions[next].pos.z, t);
    }

    public void CheckCurrentIndex()
    {
        // Only a local playback test does anything here: it simulates once the run has started and
        // places the roto before that.
        if(isLocalPlaybackTest)
        {
            if (LevelController.instance.RunStarted)
            {
                SimulatePlayback(Time.deltaTime);
                return;
            }
            else
            {
                SimulateRotoMovement();
                return;
            }
        }
    }

    public void ExecuteEventIndex(int index)
    {
        // Hands this body to the event's own callback, which decides what state the event changes.
        MyDataReader.events[index].eventCallback(this);
    }

    public void SimulatePlayback(float deltaTime)
    {
        // Each frame runs either the stamina slowdown or the boost step, never both.
        var isOutOfStamina = CheckMovementStateFlag(MovementStateFlags.OutOfStamina);

        if(isOutOfStamina)
        {
            SimulateOutOfStamina(deltaTime);
        }
        else
        {
            SimulateBoost(deltaTime);
        }

        if(CheckMovementStateFlag(MovementStateFlags.BoostCollision))
        {
            SimulateBoostReversion(deltaTime);
        }

        // A finish event that is playing latches the finish state once; the latch clears it.
        if (finishlineEventIsPlaying)
        {
            SimulateFinishlineAction(deltaTime);
        }

        // Nothing here advances position; it only pushes the stored position to the transform.
        transform.position = position;
        if(wasLifted) {
            // When lifted, the roto sits at a fixed offset in the body's local space; otherwise it
            // copies the body's rotation and its local position is stored.
            var rotoPos = transform.TransformPoint(0.46f, 0.37f, 0.36f);
            rotoPosition = new Vector3(rotoPos.x, rotoPos.y, rotoPos.z);
            rotoTransform.localPosition = rotoPosition;
        } else {
            rotoTransform.rotation = transform.rotation;
            rotoPosition = rotoTransform.localPosition;
        }
    }

    public void SimulateRotoMovement()
    {
        var localPos = position;

        // The offset goes on a copy, so position is unchanged and repeated calls do not add up.
        localPos.z += 70f;

        transform.position = localPos;
    }

    public void SimulateOutOfStamina(float deltaTime)
    {
        if(!CheckMovementStateFlag(MovementStateFlags.OutOfStamina))
        {
            movementStateFlags |= MovementStateFlags.OutOfStamina;
        }

        if (staminaSlowdownProgress < 1.0f)
        {
            // The ramp rises by 2 * dt / time: with a time of 0.5 and dt 0.016 it gains 0.064 a
            // frame and reaches 1 in 16 frames, while a time of zero gives infinity and clamps to
            // 1 at once.
            staminaSlowdownProgress += 2.0f * deltaTime / staminaSlowdownTime;
            if(staminaSlowdownProgress >= 1.0f)
            {
                staminaSlowdownProgress = 1.0f;
            }
            currentMovementSpeed = speedMultiplier * Settings.MovementSpeed;
        }
    }

    public void SimulateBoost(float deltaTime)
    {
        if (CheckMovementStateFlag(MovementStateFlags.OutOfStamina))
        {
            movementStateFlags &= ~MovementStateFlags.OutOfStamina;
        }

        // speedMultiplier appears twice, so it acts squared. With MovementSpeed 10, multipliers 1,
        // a random draw of 1.05, boostProgress 0.5 and SpeedUpModifier 1.4, the result is 10 *
        // 1.05 * (0.5 * 0.4 + 1) = 12.6.
        float speedValue = Settings.MovementSpeed * speedMultiplier * (((Random.Range(1f - Settings.alteratorRandomRange, 1f + Settings.alteratorRandomRange) * speedMultiplier) * speedBoostModifier) * (boostProgress * (SpeedUpModifier - 1f) + 1f));

        // Scaling by staminaSlowdownProgress freezes the smoothing while it is 0. Mathf.Lerp
        // clamps its factor, so a large dt snaps straight to the target.
        moveSpeedMult = Mathf.Lerp(moveSpeedMult, speedValue, deltaTime * speedSmoothing * staminaSlowdownProgress);

        if (movementStateFlags.HasFlag(MovementStateFlags.BoostCollision))
        {
            boostSlowDownElapsed += deltaTime;
            if (boostSlowDownElapsed >= Settings.colBoostBasicDuration)
            {
                // Resets every flag, not only BoostCollision.
                movementStateFlags = MovementStateFlags.None;
                boostSlowDownElapsed = 0f;
            }
        }
    }

    public void SimulateBoostReversion(float deltaTime)
    {
        // The rate is 4.9 times the duration per second, so, for any positive duration, the
        // counter reaches the duration in about 0.204 s. In SimulatePlayback a collision frame
        // also runs SimulateBoost, which adds dt to the same counter.
        boostSlowDownElapsed += deltaTime * 50f * Settings.colBoostBasicDuration * 0.098f;
        if (boostSlowDownElapsed >= Settings.colBoostBasicDuration)
        {
            movementStateFlags = MovementStateFlags.None;
            boostSlowDownElapsed = 0f;
        }
    }

    public void SimulateFinishlineAction(float deltaTime)
    {
        if(!CheckMovementStateFlag(MovementStateFlags.Finishline) || playFinishInstant)
        {
            movementStateFlags |= MovementStateFlags.Finishline;
            finishlineEventIsPlaying = false;

            currentMovementSpeed = speedMultiplier * Settings.MovementSpeed;
            // Finishing drops any jump, slide or lane change that was running, so those states end
            // at the line.
            movementStateFlags &= ~(MovementStateFlags.Jump | MovementStateFlags.Slide | MovementStateFlags.LaneChange);

            finishlineReached = true;
        }
        else
        {
            // Once latched, the finish state keeps running the normal boost and collision steps.
            SimulateBoost(deltaTime);

            if(movementStateFlags.HasFlag(MovementStateFlags.BoostCollision))
            {
                SimulateBoostReversion(deltaTime);
            }
        }
    }

    public void InterruptLaneChange()
    {
        if(CheckMovementStateFlag(MovementStateFlags.LaneChange))
        {
            // Setting progress to its end stops a running lane change at once.
            laneChangeProgress = 1.0f;
        }
    }

    public void SimulateLaneChangeLeft()
    {
        if (currentLane > 0)
        {
            // Stores the old lane and then moves one left; at lane 0 the lane stays put and
            // previousLane becomes 0.
            previousLane = currentLane--;
        }
        else
        {
            previousLane = 0;
        }

        // Progress starts at its end value, so the move takes effect without a blend.
        laneChangeProgress = 1.0f;

        // Roll is dropped and LaneChange is cleared before it is set again, so repeated moves
        // leave one clean flag.
        movementStateFlags &= ~(MovementStateFlags.LaneChange | MovementStateFlags.Roll);
        movementStateFlags |= MovementStateFlags.LaneChange;
    }

    public void SimulateLaneChange()
    {
        if (currentLane > 0)
        {
            previousLane = currentLane--;
        }
        else
        {
            previousLane = 0;
        }

        laneChangeProgress = 1.0f;
        movementStateFlags &= ~(MovementStateFlags.Ramp | MovementStateFlags.Roll | MovementStateFlags.LaneChange);
        // Moves left the same way as SimulateLaneChangeLeft but marks Ramp rather than LaneChange.
        movementStateFlags |= MovementStateFlags.Ramp;
    }

    public void SimulateLaneChangeRight()
    {
        // Clamps at lane 2; previousLane is not written here.
        currentLane = (currentLane < 2) ? (currentLane+1) : 2;

        laneChangeProgress = 1.0f;

        movementStateFlags &= ~(MovementStateFlags.LaneChange | MovementStateFlags.Roll);
        movementStateFlags |= MovementStateFlags.LaneChange;
    }

    public void SimulateTransitionToClosestLane()
    {
    }

    public void SimulateSlide() {
    }

    public void SimulateKnockout(Enums.CollisionAnimType collisionAnimType)
    {
        movementStateFlags |= MovementStateFlags.Dead;

        // The Dead state is entered at once so its playback entry runs on this call.
        movementSM.SetCurrentState(Enums.MOVEMENTSTATE.Dead);
        movementSM.CurrentState.PlaybackOnStateEnter();
    }

    public void UpdateDead()
    {
    }

    public void SetHidden(bool hide, bool playerPassed) {
        if(hide)
        {
            // Hiding uses the settings' level and gives a cooldown in calls, marking the body as
            // sliding.
            hidden = Settings.hiddenLevel;
            hiddenCooldown = Settings.cloakFramesLimit;
            EnableMovementStateFlag(GhostPlaybackController.MovementStateFlags.Slide);

            ++CountOfCloakedGhosts;
            return;
        }
        else
        {
            // A player passing knocks the body out. Otherwise each unhide call counts the cooldown
            // down by one, and hidden returns to 0 only after it reaches zero.
            if (playerPassed)
            {
                SimulateKnockout(Enums.CollisionAnimType.SlowDown);
            }
            else if(hiddenCooldown > 0)
            {
                --hiddenCooldown;
            }
            else {
                hidden = 0;
            }

            ClearMovementStateFlag(GhostPlaybackController.MovementStateFlags.Slide);
            // Each unhide call lowers the shared count, so it stays accurate only when hide and
            // unhide calls pair up.
            --CountOfCloakedGhosts;
        }
    }
}
