/*
 * Holds one timeout: its starting length, the time still left, and the reason it was set.
 */
using Il2CppDummyDll;

namespace Network
{
	[Token(Token = "0x2000422")]
	public class CustomTimeout
	{
		[Token(Token = "0x2000423")]
		public enum Reason
		{
			[Token(Token = "0x400265E")]
			None,
			[Token(Token = "0x400265F")]
			WaitNetworkVersionReply,
			[Token(Token = "0x4002660")]
			RequestPuzzle,
			[Token(Token = "0x4002661")]
			TryLogin,
			[Token(Token = "0x4002662")]
			TryRegister,
			[Token(Token = "0x4002663")]
			RequestClientConfigs,
			[Token(Token = "0x4002664")]
			PromoCode,
			/// <summary>
			/// The last reason value; it equals 7, the number of reasons before it.
			/// </summary>
			[Token(Token = "0x4002665")]
			MAX
		}

		[Token(Token = "0x400265A"), FieldOffset(Offset = "0x10")]
		public float originalTime;

		[Token(Token = "0x400265B"), FieldOffset(Offset = "0x14")]
		public float timeLeft;

		[Token(Token = "0x400265C"), FieldOffset(Offset = "0x18")]
		public CustomTimeout.Reason reason;
	}
}
