/*
 * Moves an object toward a Transform, toward a fixed position, or along a parabolic arc, through
 * MEC coroutines whose current handle is kept in one field. It also holds the lane object and
 * transform being moved, two byte markers for cleanup and killing, and a debug string that is
 * compiled only in some builds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MEC;
using UnityEngine;

public class MoveTowardsTarget
{
    // Is moving towards target.
    public bool isMovingTowardsTarget { get { return false; } }

    public void PerformMoveTowardsTarget(Transform target, float speed, float jumpHeightModifier = 1f)
    {
    }

    public void PerformMoveTowardsTarget(Vector3 targetPos, float speed, float jumpHeightModifier = 1f)
    {
    }

    public void PerformMoveTowardsInParabola(Vector3 targetPos, float speed, float arcHeight, LaneObject myLaneObject)
    {
    }

    /// <summary>
    /// Returns IEnumerator&lt;float&gt;, the form MEC runs as a coroutine, so each move can span
    /// many frames.
    /// </summary>
    private IEnumerator<float> MoveTowards(Transform target, float speed)
    {
        return null;
    }

    private IEnumerator<float> MoveTowardsAccel(Vector3 targetPos, float speed, float jumpHeightModifier)
    {
        return null;
    }

    private IEnumerator<float> ParabolaMovement(Vector3 targetPos, float speed, float arcHeight, LaneObject myLaneObject)
    {
        return null;
    }

    private void PrintDestroyedError()
    {
    }

    public void TryCollectingLaneObject()
    {
    }

    public override string ToString()
    {
        return null;
    }

    public void HandleDestroyComponent()
    {
    }

    /// <summary>
    /// Two Conditional attributes mean calls to this method compile only where UNITY_EDITOR or
    /// TOKEN_DEBUG is defined; elsewhere the calls are removed.
    /// </summary>
    [Conditional("UNITY_EDITOR")]
    [Conditional("TOKEN_DEBUG")]
    private void SetDebugString()
    {
    }

    static MoveTowardsTarget()
    {
    }

    /// <summary>
    /// Marked NonSerialized so Unity serialization skips this marker.
    /// </summary>
    [NonSerialized()]
    public byte cleaned;

    [NonSerialized()]
    public byte expectToBeKilled;

    private CoroutineHandle moveTowards;

    // Reference to the lane object.
    [NonSerialized()]
    private LaneObject MyLaneObject;

    // Transform.
    [NonSerialized()]
    private Transform myTransform;

    private const float MaxFlyDuration = 10f;

    // Minimum distance.
    [NonSerialized()]
    private static readonly float minDistSquared;
}
