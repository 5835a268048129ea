/*
 * Builds one BasicRunnerController per test on a reset host and checks its movement states frame
 * by frame. Runner creates ResLoad with a lane width, then a runner object with an Animator child,
 * colliders and fixed settings, and activates it only after they are set. Running also switches
 * the runner to Running and steps one frame. The tests call the controller's input methods and
 * compare its position, lane, speed factor and state with values worked out from the settings.
 */
using Enums;
using UnityEngine;
using Xunit;

// The runner's states through BasicRunnerController as a scene would hold it (runner, colliders,
// an Animator child, ResLoad's configs for the lane width). 60 frames a second.
public class RunTests
{
    /// <summary>
    /// Lanes 0, 1 and 2 lie at x -Lane, 0 and Lane.
    /// </summary>
    const float Lane = 2.5f;

    static BasicRunnerController Runner()
    {
        Host.Reset();
        // ResLoad is created before the runner wakes, because the lane width comes from its
        // configs.
        new GameObject("ResLoad").AddComponent<ResLoad>().GeneralConfigs = ScriptableObject.CreateInstance<GeneralConfigsAsset>();
        ResLoad.instance.GeneralConfigs.LaneWidth = Lane;
        var go = new GameObject("Runner");
        go.SetActive(false); // its fields are set before Awake, as a scene's are
        new GameObject("Model").AddComponent<Animator>().transform.SetParent(go.transform, false);
        var runner = go.AddComponent<BasicRunnerController>();
        runner.ghostDataRecorder = new Prirarix.GhostData.GhostDataRecorder();
        runner.StandCollider = go.GetComponent<SphereCollider>();
        runner.SlideCollider = go.AddComponent<CapsuleCollider>();
        // The slide collider starts off; sliding turns it on in place of the stand collider.
        runner.SlideCollider.enabled = false;
        // MovementSpeed 6 is 0.1 forward per frame; a lane change takes 0.25 s, or 15 frames; a
        // jump covers 6 at 6 a second, so it lasts one second and peaks at the curve's midpoint;
        // on a ramp the speed is halved.
        runner.Settings = new BasicRunnerController.BasicRunnerSettings
        {
            MovementSpeed = 6f, LaneChangeDuration = 0.25f, LaneChangeMovementCurve = AnimationCurve.Linear(0, 0, 1, 1),
            SlideDistance = 3f, JumpDistance = 6f, JumpHeight = 2f,
            JumpCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0)),
            RunAccelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
            rampEnterTargetSpeedMultiplier = 0.5f, rampEnterDecelerationDuration = 0.1f,
            rampEnterDecelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
        };
        go.SetActive(true);
        // One frame lets the runner wake, leaving it Idle at the origin in lane 1.
        Host.Step(1);
        return runner;
    }

    static BasicRunnerController Running()
    {
        var runner = Runner();
        runner.ChangeMovementState(MOVEMENTSTATE.Running);
        Host.Step(1);
        return runner;
    }

    [Fact]
    public void IdleStandsStillAndIgnoresSwipes()
    {
        var runner = Runner();
        runner.MoveLeft(0); runner.Jump(0); runner.Slide(0);
        Host.Step(30);
        Assert.Equal(MOVEMENTSTATE.Idle, runner.MovementState);
        Assert.Equal(Vector3.zero, runner.transform.position);
        Assert.Equal(1, runner.CurrentLane);
    }

    [Fact]
    public void RunSpeedsUpAlongItsCurveThenRunsAtMovementSpeed()
    {
        var runner = Runner();
        // A RunAccelerationDuration of 0.1 s is six frames, so the speed factor is 0.5 after three
        // frames and 1 after six.
        runner.Settings.RunAccelerationDuration = 0.1f;
        runner.ChangeMovementState(MOVEMENTSTATE.Running);
        Host.Step(3);
        Assert.Equal(0.5f, runner.speedFactor, 3);
        Host.Step(3);
        Assert.Equal(1f, runner.speedFactor);
        Assert.Equal(0.35f, runner.transform.position.z, 3); // 0.1 * (1+2+...+6)/6
        Host.Step(60);
        // Sixty more frames at full speed add 6.
        Assert.Equal(6.35f, runner.transform.position.z, 3);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
    }

    [Fact]
    public void LaneChangeMovesToTheNextLaneAndNotBeyondTheOuterLane()
    {
        var runner = Running();
        // MoveLeft switches to LaneChange at once; after 7 of the 15 frames, x lies between the
        // lanes.
        runner.MoveLeft(0);
        Assert.Equal(MOVEMENTSTATE.LaneChange, runner.MovementState);
        Host.Step(7);
        Assert.InRange(runner.transform.position.x, -Lane + 0.1f, -0.1f);
        Host.Step(8);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        Assert.Equal(0, runner.CurrentLane);
        Assert.Equal(-Lane, runner.transform.position.x);
        // Lane 0 is the outer left lane, so another MoveLeft is ignored and no second LaneChange
        // is entered, as EnteredStates shows.
        runner.MoveLeft(0);
        Host.Step(15);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        Assert.Equal(-Lane, runner.transform.position.x);
        Assert.Equal(new[] { MOVEMENTSTATE.Running, MOVEMENTSTATE.LaneChange, MOVEMENTSTATE.Running }, runner.EnteredStates);
    }

    [Fact]
    public void ASwipeDuringALaneChangeTurnsFromWhereTheRunnerIs()
    {
        var runner = Running();
        runner.MoveLeft(0);
        Host.Step(6);
        var x = runner.transform.position.x; // 6/15 of the way to the left lane
        // Turning back sets the target lane to 1 at once, and the runner moves from its current x
        // rather than from the left lane.
        runner.MoveRight(0);
        Host.Step(1);
        Assert.Equal(1, runner.CurrentLane);
        Assert.InRange(runner.transform.position.x, x, 0f);
        Host.Step(13);
        Assert.Equal(MOVEMENTSTATE.LaneChange, runner.MovementState); // the turn takes the full duration
        // Frames 1, 13 and 1 make 15, one full lane-change duration, after which the runner is
        // back at x 0.
        Host.Step(1);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        Assert.Equal(0f, runner.transform.position.x);
    }

    [Fact]
    public void JumpGoesUpToJumpHeightAndLandsBackOnTheRun()
    {
        var runner = Running();
        // The height follows JumpCurve scaled by JumpHeight over the jump's one second.
        runner.Jump(0);
        Assert.Equal(MOVEMENTSTATE.Jumping, runner.MovementState);
        Host.Step(30); // JumpDistance / MovementSpeed = 1 s; the curve peaks half way
        Assert.Equal(2f, runner.transform.position.y, 3);
        Host.Step(30);
        Assert.Equal(0f, runner.transform.position.y, 3);
        Host.Step(2);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
    }

    [Fact]
    public void AJumpAskedDuringALaneChangeStartsOnArrival()
    {
        var runner = Running();
        runner.MoveRight(0);
        Host.Step(5);
        // The queued jump waits: on frame 14 of 15 the runner is still changing lanes on the
        // ground, and on the 15th it arrives and jumps.
        runner.Jump(0);
        Host.Step(9);
        Assert.Equal(MOVEMENTSTATE.LaneChange, runner.MovementState);
        Assert.Equal(0f, runner.transform.position.y);
        Host.Step(1);
        Assert.Equal(MOVEMENTSTATE.Jumping, runner.MovementState);
        Assert.Equal(Lane, runner.transform.position.x);
        Host.Step(2);
        Assert.True(runner.transform.position.y > 0f);
    }

    [Fact]
    public void SlideSwapsToTheSlideColliderUntilSlideDistanceIsCoveredAndASecondSwipeRestartsIt()
    {
        var runner = Running(); // 0.1 forward a frame
        // The stand collider is swapped for the slide collider at once. A second Slide ten frames
        // in starts the distance count again, so the slide lasts longer than the 3 a single swipe
        // covers.
        runner.Slide(0);
        Assert.Equal(MOVEMENTSTATE.Sliding, runner.MovementState);
        Assert.False(runner.StandCollider.enabled);
        Assert.True(runner.SlideCollider.enabled);
        Host.Step(10);
        runner.Slide(0);
        Host.Step(25);
        Assert.Equal(MOVEMENTSTATE.Sliding, runner.MovementState); // 3.4 from the first swipe, 2.4 from the second
        Host.Step(10);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        Assert.True(runner.StandCollider.enabled);
        Assert.False(runner.SlideCollider.enabled);
    }

    [Fact]
    public void RampWalkClimbsTheRampSlowerAndKeepsToItAcrossALaneChange()
    {
        var runner = Running();
        var z0 = runner.transform.position.z;
        runner.rampDirection = new Vector3(0, 1, 2).normalized; // as EnterRamp sets it from the hit; it then hands on OnRamp(true)
        runner.CurrentBasicRunnerState().OnRamp(true);
        Host.Step(10);
        // OnRamp switches to RampWalk, and rampEnterTargetSpeedMultiplier 0.5 halves the speed
        // factor.
        Assert.Equal(MOVEMENTSTATE.RampWalk, runner.MovementState);
        Assert.Equal(0.5f, runner.speedFactor, 3);
        var pos = runner.transform.position; // the height follows the slope, a frame behind the step
        // At half speed one frame moves 0.05, the offset taken off here; a direction rising 1 for
        // every 2 forward gives the factor 0.5.
        Assert.Equal((pos.z - 0.05f - z0) * 0.5f, pos.y, 3);
        // A lane change on the ramp keeps RampWalk, the half speed and the same slope.
        runner.MoveRight(0);
        Host.Step(20);
        Assert.Equal(MOVEMENTSTATE.RampWalk, runner.MovementState);
        Assert.Equal(0.5f, runner.speedFactor, 3);
        pos = runner.transform.position;
        Assert.Equal((pos.z - 0.05f - z0) * 0.5f, pos.y, 3);
        // ExitRamp returns to Running at the height already reached, without a drop.
        runner.ExitRamp(false);
        Host.Step(5);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        Assert.Equal(pos.y, runner.transform.position.y, 3);
    }

    [Fact]
    public void LeavingTheRampDuringALaneChangeRunsOnArrival()
    {
        var runner = Running();
        runner.rampDirection = new Vector3(0, 1, 2).normalized;
        runner.CurrentBasicRunnerState().OnRamp(true);
        Host.Step(5);
        runner.MoveLeft(0);
        Host.Step(5);
        // Leaving the ramp part way through the lane change: within 12 frames the runner is
        // running again, and its height then stays fixed.
        runner.ExitRamp(false);
        Host.Step(12);
        Assert.Equal(MOVEMENTSTATE.Running, runner.MovementState);
        var y = runner.transform.position.y;
        Host.Step(10);
        Assert.Equal(y, runner.transform.position.y);
    }
}
