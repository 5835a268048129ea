/*
 * Pairs a notification with a flag that says whether to reschedule it. The notification field is
 * readonly.
 */
using Il2CppDummyDll;

namespace NotificationSamples
{
	[Token(Token = "0x2000527")]
	public class PendingNotification
	{
		[Token(Token = "0x4002FBB"), FieldOffset(Offset = "0x10")]
		public bool Reschedule;

		[Token(Token = "0x4002FBC"), FieldOffset(Offset = "0x18")]
		public readonly IGameNotification Notification;
	}
}
