using UnityEngine;

/// <summary>
/// Layer indices by the project's layer names.
/// </summary>
public static partial class Layers
{
    public static int Obstacles => LayerMask.NameToLayer("Obstacles");
    public static int HoleTag => LayerMask.NameToLayer("HoleTag");
}
