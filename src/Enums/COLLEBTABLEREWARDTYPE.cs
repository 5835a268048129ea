/*
 * Three byte values: NONE 0, CARDSELECTION 1 and AIMIMGAID 2.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x20003AE")]
	public enum COLLEBTABLEREWARDTYPE : byte
	{
		[Token(Token = "0x400225C")]
		NONE,
		[Token(Token = "0x400225D")]
		CARDSELECTION,
		[Token(Token = "0x400225E")]
		AIMIMGAID
	}
}
