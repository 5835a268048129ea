using Il2CppDummyDll;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so it must be attached to a GameObject.
/// </summary>
[Token(Token = "0x2000043")]
public partial class AudioSystem : MonoBehaviour
{
}
