/*
 * Orders difficulty levels as bytes: None is 0, VeryEasy to VeryHard are 1 to 5, the boss levels
 * are 6 to 10, and COUNT is 11. Each boss level is therefore its plain level plus 5, e.g. BossHard
 * (9) is Hard (4) plus 5.
 */
using Il2CppDummyDll;

namespace Enums
{
	[Token(Token = "0x200038A")]
	public enum BlockDifficulty : byte
	{
		[Token(Token = "0x4001F2E")]
		None,
		[Token(Token = "0x4001F2F")]
		VeryEasy,
		[Token(Token = "0x4001F30")]
		Easy,
		[Token(Token = "0x4001F31")]
		Normal,
		[Token(Token = "0x4001F32")]
		Hard,
		[Token(Token = "0x4001F33")]
		VeryHard,
		[Token(Token = "0x4001F34")]
		BossVeryEasy,
		[Token(Token = "0x4001F35")]
		BossEasy,
		[Token(Token = "0x4001F36")]
		BossNormal,
		[Token(Token = "0x4001F37")]
		BossHard,
		[Token(Token = "0x4001F38")]
		BossVeryHard,
		[Token(Token = "0x4001F39")]
		COUNT
	}
}
