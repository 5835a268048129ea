/*
 * Holds only None at zero and MAX at one, with no entries in between.
 */
namespace Prirarix.UserDataHandling;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000442")]
public enum DoubleValues : int
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x40029CA")]
	None = 0x0,
	[Il2CppDummyDll.TokenAttribute(Token = "0x40029CB")]
	MAX = 0x1
}
