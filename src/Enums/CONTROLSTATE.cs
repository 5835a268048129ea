/*
 * Bit flags for control state, combined with |. NoControl is 0, so testing for it with HasFlag
 * always succeeds.
 */
using System;
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x20003B4")]
	[Flags]
	public enum CONTROLSTATE
	{
		[Token(Token = "0x400227D")]
		NoControl = 0x0,
		[Token(Token = "0x400227E")]
		MovementControl = 0x2,
		[Token(Token = "0x400227F")]
		InputControl = 0x4,
		[Token(Token = "0x4002280")]
		DeclineControl = 0x8,
		[Token(Token = "0x4002281")]
		RiseControl = 0x10,
		[Token(Token = "0x4002282")]
		ClimbControl = 0x20,
		[Token(Token = "0x4002283")]
		RotoControl = 0x40,
		/// <summary>
		/// FullControl is MovementControl | InputControl (0x2 | 0x4), so HasFlag(FullControl) needs
		/// both bits set.
		/// </summary>
		[Token(Token = "0x4002284")]
		FullControl = 0x6,
		/// <summary>
		/// AnimationControl likewise combines DeclineControl and RiseControl, 0x8 | 0x10.
		/// </summary>
		[Token(Token = "0x4002285")]
		AnimationControl = 0x18,
		Intro = 0x80,
		Teleport = 0x100,
		Turn = 0x200,
		NoForwardForce = 0x400,
		LeftOver = 0x800,
		Platform = 0x1000,
		Glide = 0x2000,
		Boost = 0x4000,
		Zipline = 0x8000
	}
}
