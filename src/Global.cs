using System;
using UnityEngine;

/// <summary>
/// Player-side hooks shared with the roto: the roto carrying the player, the events raised to it and
/// the player's jump height.
/// </summary>
public partial class Global : MonoBehaviour
{
    public static RotoNPC rotoBear;
    public static event Action offAvoidance;
    public static event Action onDisableLane;

    public float JumpHeight;

    /// <summary>
    /// A disabled lane makes the carrying roto let go.
    /// </summary>
    public void OnLaneDisable()
    {
        if (rotoBear != null)
            rotoBear.DropAndFadeAway();
    }
}
