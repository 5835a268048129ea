using UnityEngine;

/// <summary>
/// ScriptableObject base of the item assets.
/// </summary>
public partial class ExtendedStructArrayScriptableObject : ScriptableObject
{
}
