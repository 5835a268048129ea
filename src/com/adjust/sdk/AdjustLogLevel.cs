/*
 * Log levels for the Adjust SDK, numbered from Verbose at 1 through Assert at 6, with Suppress at
 * 7.
 */
using Il2CppDummyDll;

namespace com.adjust.sdk
{
	[Token(Token = "0x2000559")]
	public enum AdjustLogLevel
	{
		[Token(Token = "0x40030FD")]
		Verbose = 1,
		[Token(Token = "0x40030FE")]
		Debug,
		[Token(Token = "0x40030FF")]
		Info,
		[Token(Token = "0x4003100")]
		Warn,
		[Token(Token = "0x4003101")]
		Error,
		[Token(Token = "0x4003102")]
		Assert,
		[Token(Token = "0x4003103")]
		Suppress
	}
}
