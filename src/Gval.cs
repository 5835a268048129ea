/*
 * Collects game-wide shared values in one static class: physics layer numbers and layer masks, a
 * tracked player transform, shader property ids, track-building constants, name prefixes, reusable
 * coroutine yield instructions and common vectors, plus helper methods for testing bit flags
 * against enums and ints. All members are static, so any script reads them without holding an
 * instance, and the readonly fields can only be set once, when the type is initialized.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prirarix.Base;
using UnityEngine;

public static class Gval
{
    public static readonly int layer_Default;
    public static readonly int layer_Object;
    public static readonly int layer_Enemy;
    public static readonly int layer_Enemy_ignore_raycast;
    public static readonly int layer_Terrain;
    public static readonly int layer_MainCharacter;
    public static readonly int layer_Projectile;
    public static readonly int layer_InputLayer;
    public static readonly int layer_UI;
    public static readonly int layer_Trigger;
    public static readonly int layer_Obstacle;
    public static readonly int layer_Ramp;
    public static readonly int layer_Collectable;
    public static readonly int layer_AITrigger;
    public static readonly int layer_ObstacleTrigger;
    public static readonly int layer_TrophyCamera;
    public static readonly int layer_BossFightObstacle;
    public static readonly int layer_Climbable;
    public static readonly int LayerMask_Climbable;
    public static readonly int LayerMask_Obstacle;
    public static readonly int LayerMask_Ramp;
    public static readonly int LayerMask_Ground;
    public static readonly int LayerMask_Trigger;
    public static readonly int LayerMask_ObstacleTrigger;
    public static readonly int LayerMask_AllObstacles;
    public static readonly int LayerMask_Collectable;
    public static readonly int LayerMask_Default;
    /// <summary>
    /// Unlike the fields above it is not readonly, so any script can reassign it and every reader
    /// sees the latest value.
    /// </summary>
    public static Transform PlayerTransform;
    public static int shader_id_emissionEffect;
    public static int shader_id_customTime;

    /// <summary>
    /// Constants are copied into calling code at compile time. With the 180 minimum generation
    /// distance below, 180 / 6 gives 30 lane pieces of this length.
    /// </summary>
    public const float LanePieceLength = 6f;
    public const float MinimumBlockGenerationDistance = 180f;
    public const float MinimumMovementSpeed = 0.001f;
    public static readonly string prefix_enemy;
    public static readonly string prefix_obstacle;
    public static readonly string prefix_character;

    [NonSerialized]
    private static Dictionary<float, WaitForSeconds> timeInterval;
    [NonSerialized]
    private static Dictionary<float, WaitForSecondsRealtime> realTimeInterval;
    /// <summary>
    /// A single instance of these yield instructions can be yielded by many coroutines at once,
    /// since they carry no per-wait state.
    /// </summary>
    public static readonly WaitForEndOfFrame EndOfFrame;
    public static readonly WaitForFixedUpdate FixedUpdate;
    [NonSerialized]
    public static readonly Vector3 V3zero;
    [NonSerialized]
    public static readonly Vector3 V3one;
    [NonSerialized]
    public static readonly Vector3 V3Right;
    [NonSerialized]
    public static readonly Vector3 V3Up;
    [NonSerialized]
    public static readonly Vector3 V3Forward;
    [NonSerialized]
    public static readonly Vector3 TiltRight;
    [NonSerialized]
    public static readonly Vector3 TiltLeft;
    [NonSerialized]
    public static readonly Quaternion quatIdentity;
    [NonSerialized]
    public static readonly UnityEngine.ThreadPriority defaultbgLoadingPrio;
    [NonSerialized]
    public static readonly System.Threading.ThreadPriority defaultMECPrio;

    public static bool globalFlagCheck(GLOBALTYPE_FLAG val, GLOBALTYPE_FLAG check)
    {
        return default;
    }

    public static void globalFlagSet(ref GLOBALTYPE_FLAG ret, GLOBALTYPE_FLAG flag) { }

    public static void globalFlagClear(ref GLOBALTYPE_FLAG ret, GLOBALTYPE_FLAG flag) { }

    public static bool accessoryMechanicCheck(Enums.AccessoryMechanicFlags val, Enums.AccessoryMechanicFlags check)
    {
        return default;
    }

    public static bool isSiteAvailable(Enums.Site val, Enums.SiteFlags restrictions)
    {
        return default;
    }

    public static bool isGameModeAvailableOnSite(Enums.SiteGameModeFlags val, Enums.SiteGameModeFlags check)
    {
        return default;
    }

    public static WaitForSeconds WaitForSeconds(float seconds)
    {
        return default;
    }

    public static WaitForSecondsRealtime WaitForSecondsRealTime(float seconds)
    {
        return default;
    }

    public static bool flagCheck(int val, int flag)
    {
        return default;
    }

    public static bool flagContains(int val, int flag)
    {
        return default;
    }

    public static int flagSet(int val, int flag)
    {
        return default;
    }

    public static int flagClear(int val, int flag)
    {
        return default;
    }

    /// <summary>
    /// Decides by the enum member's name rather than its number, so renaming a member changes the
    /// answer; a value with no named member prints as digits and returns false.
    /// </summary>
    public static bool IsCollectable(Enums.LaneObjectType laneObjectType)
    {
        return laneObjectType.ToString().StartsWith("Collectable_");
    }
}
