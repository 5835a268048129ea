/*
 * Models a promo code's rewards, each a type, amount and destructive flag, with claims left and
 * whether any reward is destructive; as shown, parse returns false and parsePromoCodeRewards
 * returns null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Network
{
	public class PromoCode
	{
		public class RewardValue
		{
			public enum RewardType
			{
				None = 0,
				Coins,
				Diamonds,
				SetProgress,
				ResetProgress
			}

			public RewardType rewardType;
			public double rewardValue;
			public bool isDestructive;

			public bool parse( string reward, string amount )
			{
				bool a;
				a = default( bool );
				return a;
			}
		}

		public List<RewardValue> listRewards;
		public int claimsAvailable;
		public bool containsDestructiveRewards;

		public static PromoCode parsePromoCodeRewards( string rewards, int claimsAvailable )
		{
			return null;
		}
	}
}
