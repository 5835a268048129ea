using UnityEngine;

/// <summary>
/// Render settings of a level layout, assigned in the Inspector.
/// </summary>
public class RenderSettingsAsset : ScriptableObject
{
}
