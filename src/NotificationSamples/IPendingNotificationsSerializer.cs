/*
 * Saves a list of pending notifications and loads notifications back, taking a platform as input.
 */
using System.Collections.Generic;
using Il2CppDummyDll;

namespace NotificationSamples
{
	[Token(Token = "0x2000526")]
	public interface IPendingNotificationsSerializer
	{
		[Token(Token = "0x6001DB2")]
		void Serialize(IList<PendingNotification> notifications);

		[Token(Token = "0x6001DB3")]
		IList<IGameNotification> Deserialize(IGameNotificationsPlatform platform);
	}
}
