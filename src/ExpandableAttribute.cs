using UnityEngine;

/// <summary>
/// Inspector marker: shows the referenced ScriptableObject's fields inline.
/// </summary>
public class ExpandableAttribute : PropertyAttribute
{
}
