using UnityEngine;

/// <summary>
/// The moving platform the runner stands on: its position and how strongly (0..1) the runner's
/// height follows it.
/// </summary>
public static class PlatformAddition
{
    public static Vector3 Pos;
    public static float Mult;
}
