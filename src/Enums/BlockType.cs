/*
 * Classifies blocks as byte values 0 to 19 in declaration order. Default is 0, so a field that was
 * never assigned reads as Default.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x2000389")]
	public enum BlockType : byte
	{
		[Token(Token = "0x4001F19")]
		Default,
		[Token(Token = "0x4001F1A")]
		Junction_Right,
		[Token(Token = "0x4001F1B")]
		Junction_Left,
		[Token(Token = "0x4001F1C")]
		LowLaneEntrance,
		[Token(Token = "0x4001F1D")]
		HighLaneEntrance,
		[Token(Token = "0x4001F1E")]
		Junction_LeftAndRight,
		[Token(Token = "0x4001F1F")]
		StartingBlock,
		[Token(Token = "0x4001F20")]
		EndingBlock,
		[Token(Token = "0x4001F21")]
		SiteEntrance,
		[Token(Token = "0x4001F22")]
		FreeRunCheckpoint,
		[Token(Token = "0x4001F23")]
		Stunt,
		[Token(Token = "0x4001F24")]
		Corridor,
		[Token(Token = "0x4001F25")]
		Plug,
		[Token(Token = "0x4001F26")]
		TeleportTransition,
		/// <summary>
		/// The junction kinds are not contiguous: Junction_Right 1, Junction_Left 2 and
		/// Junction_LeftAndRight 5 sit apart from the high-lane and low-lane junctions at 14 to 17,
		/// so no single range test covers every junction.
		/// </summary>
		[Token(Token = "0x4001F27")]
		HighLane_Junction_Right,
		[Token(Token = "0x4001F28")]
		HighLane_Junction_Left,
		[Token(Token = "0x4001F29")]
		Junction_LowLane_Right,
		[Token(Token = "0x4001F2A")]
		Junction_LowLane_Left,
		[Token(Token = "0x4001F2B")]
		BossStartingBlock,
		[Token(Token = "0x4001F2C")]
		BossDefaultBlock
	}
}
