/*
 * The non-generic marker interface lets code hold any platform, while the generic one creates and
 * schedules notifications of one type.
 */
using Il2CppDummyDll;

namespace NotificationSamples
{
	public interface IGameNotificationsPlatform
	{
	}

	[Token(Token = "0x2000525")]
	public interface IGameNotificationsPlatform<TNotificationType> : IGameNotificationsPlatform where TNotificationType : IGameNotification
	{
		[Token(Token = "0x6001DB0")]
		TNotificationType CreateNotification();

		[Token(Token = "0x6001DB1")]
		void ScheduleNotification(TNotificationType notification);
	}
}
