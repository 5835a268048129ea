/*
 * Defines just two members, None at zero and MAX at one.
 */
namespace Prirarix.UserDataHandling;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000441")]
public enum FloatValues : int
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x40029C7")]
	None = 0x0,
	[Il2CppDummyDll.TokenAttribute(Token = "0x40029C8")]
	MAX = 0x1
}
