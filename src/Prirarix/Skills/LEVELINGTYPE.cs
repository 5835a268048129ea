/*
 * Lists three leveling kinds stored in one byte, with Percentage at zero as the default value.
 */
namespace Prirarix.Skills;

[Il2CppDummyDll.TokenAttribute(Token = "0x20004A7")]
public enum LEVELINGTYPE : byte
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C26")]
	Percentage = 0x0,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C27")]
	Flat = 0x1,
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C28")]
	Exponential = 0x2
}
