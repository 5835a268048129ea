/*
 * Describes one game notification through properties the caller can set: an optional id, title,
 * body, subtitle and group, an optional badge number, an optional delivery time, and small and
 * large icon strings. It also has a Scheduled flag that can only be read. Id, BadgeNumber and
 * DeliveryTime are nullable, so a notification can leave them unset.
 */
using System;
using Il2CppDummyDll;

namespace NotificationSamples
{
	[Token(Token = "0x2000523")]
	public interface IGameNotification
	{
		[Token(Token = "0x17000222")]
		int? Id
		{
			[Token(Token = "0x6001D93")]
			get;
			[Token(Token = "0x6001D94")]
			set;
		}

		[Token(Token = "0x17000223")]
		string Title
		{
			[Token(Token = "0x6001D95")]
			get;
			[Token(Token = "0x6001D96")]
			set;
		}

		[Token(Token = "0x17000224")]
		string Body
		{
			[Token(Token = "0x6001D97")]
			get;
			[Token(Token = "0x6001D98")]
			set;
		}

		[Token(Token = "0x17000225")]
		string Subtitle
		{
			[Token(Token = "0x6001D99")]
			get;
			[Token(Token = "0x6001D9A")]
			set;
		}

		[Token(Token = "0x17000226")]
		string Group
		{
			[Token(Token = "0x6001D9B")]
			get;
			[Token(Token = "0x6001D9C")]
			set;
		}

		[Token(Token = "0x17000227")]
		int? BadgeNumber
		{
			[Token(Token = "0x6001D9D")]
			get;
			[Token(Token = "0x6001D9E")]
			set;
		}

		[Token(Token = "0x17000228")]
		DateTime? DeliveryTime
		{
			[Token(Token = "0x6001D9F")]
			get;
			[Token(Token = "0x6001DA0")]
			set;
		}

		/// <summary>
		/// This property has only a getter, so callers can read whether the notification is
		/// scheduled but cannot set it through this interface.
		/// </summary>
		[Token(Token = "0x17000229")]
		bool Scheduled
		{
			[Token(Token = "0x6001DA1")]
			get;
		}

		[Token(Token = "0x1700022A")]
		string SmallIcon
		{
			[Token(Token = "0x6001DA2")]
			get;
			[Token(Token = "0x6001DA3")]
			set;
		}

		[Token(Token = "0x1700022B")]
		string LargeIcon
		{
			[Token(Token = "0x6001DA4")]
			get;
			[Token(Token = "0x6001DA5")]
			set;
		}
	}
}
