/*
 * Holds one player's team number as a signed byte, ranging from -128 to 127.
 */
using UnityEngine;

namespace Prirarix.Unet;

[Il2CppDummyDll.TokenAttribute(Token = "0x200042C")]
public class PlayerData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002683")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public sbyte teamId;
}
