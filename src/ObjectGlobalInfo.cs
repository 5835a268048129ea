using UnityEngine;

/// <summary>
/// Adds nothing of its own; every member comes from ObjectGlobalInfoBase.
/// </summary>
public class ObjectGlobalInfo : ObjectGlobalInfoBase
{
}
