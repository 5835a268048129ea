/*
 * Bit flags meant to be combined with |, where each flag from ContainsMoving to EndOfRoad is a
 * distinct bit from 0x2 to 0x40. For example, ContainsMoving | DisableMirroring gives 0x0A, and
 * None (0) means no flag is set.
 */
using System;
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x20003BD")]
	[Flags]
	public enum BlockFlags
	{
		[Token(Token = "0x40022E4")]
		None = 0x0,
		[Token(Token = "0x40022E5")]
		ContainsMoving = 0x2,
		[Token(Token = "0x40022E6")]
		ContainsSidewaysMoving = 0x4,
		[Token(Token = "0x40022E7")]
		DisableMirroring = 0x8,
		[Token(Token = "0x40022E8")]
		StuntLanesOnly = 0x10,
		[Token(Token = "0x40022E9")]
		AllowLongTransitionBlock = 0x20,
		[Token(Token = "0x40022EA")]
		EndOfRoad = 0x40,
		[Token(Token = "0x40022EB")]
		COUNT = 0x41
	}
}
