using UnityEngine;

namespace Prirarix.GhostData
{
    /// <summary>
    /// The byte backing limits event types to the values 0 to 255.
    /// </summary>
    public enum EventType : byte
    {
        None,
        MoveLeft,
        MoveLeft_PosX,
        MoveRight,
        MoveRight_PosX,
        MoveToNearestLane_PosX,
        MoveToLane_PosX_Lane,
        Slide,
        Slide_PosY,
        SyncPosition_Pos3,
        Knockout_Pos3_AnimId_Vel3,
        Land_PosY,
        BeginRamp_RampData,
        Roll_PosY,
        Quickland,
        WallRunEvent,
        DropEvent,
        ZiplineEvent,
        ReviveLiftEvent,
        StumbleEvent,
        FreeFall,
        RaycastEvent,
        BounceLandEvent,
        RunningStateEvent,
        ClimbStateEvent_PosZ,
        ClimbStateEvent_PosXZ,
        ClimbStateEvent,
        JumpStateEvent,
        JumpStateModifierEvent,
        BoostStarted,
        BoostSlowDown,
        BoostStopped,
        BoostCollision,
        OutOfStamina,
        Finishline,
        ResumingStateEvent,

        /// <summary>
        /// MAX is 36, one past ResumingStateEvent; add new events above it.
        /// </summary>
        MAX,
    }
}
