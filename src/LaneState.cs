/*
 * Holds one lane's state as a value type: a signed-byte lane index, a set of lane-state flags,
 * obstacle height and front-Z values and the obstacle's collider. Methods query, set and clear the
 * flags and try to record an obstacle Z.
 */
using UnityEngine;

public struct LaneState
{
    /// <summary>
    /// Chaining to this() zeroes every field before the body runs, as C# requires all struct fields
    /// to be assigned.
    /// </summary>
    public LaneState(Enums.LaneStateFlags flags) : this()
    {
    }

    public LaneState(Enums.LaneStateFlags flags, int lane) : this()
    {
    }

    public static implicit operator LaneState(Enums.LaneStateFlags flags)
    {
        return default(LaneState);
    }

    public bool CheckFlag(Enums.LaneStateFlags flag)
    {
        return false;
    }

    public bool CheckFlagAny(Enums.LaneStateFlags flag)
    {
        return false;
    }

    public void SetFlag(Enums.LaneStateFlags flag, bool enable)
    {
    }

    public void EnableFlag(Enums.LaneStateFlags flag)
    {
    }

    public void ClearFlag(Enums.LaneStateFlags flag)
    {
    }

    public bool TrySetObstacleZ(float z)
    {
        return false;
    }

    public bool TrySetObstacleZIgnoreState(float z, Enums.LaneStateFlags canOverrideFlags)
    {
        return false;
    }

    public sbyte lane;

    public Enums.LaneStateFlags flags;

    public float obstacleY;

    public float obstacleFrontZ;

    public float obstacleTopY;

    /// <summary>
    /// A reference inside a struct, so every copy of a LaneState shares the same Collider object.
    /// </summary>
    public Collider collider;
}
