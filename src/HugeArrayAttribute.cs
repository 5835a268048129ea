using UnityEngine;

/// <summary>
/// Marks a HugeByteArray field so the inspector shows it as one value.
/// </summary>
public class HugeArrayAttribute : PropertyAttribute
{
}
