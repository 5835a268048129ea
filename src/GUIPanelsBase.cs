using Il2CppDummyDll;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, so it must be added to a GameObject, not built with new.
/// </summary>
[Token(Token = "0x2000075")]
public class GUIPanelsBase : MonoBehaviour
{
}
