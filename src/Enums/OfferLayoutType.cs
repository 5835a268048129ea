/*
 * Layouts for an offer in one byte, each value set explicitly from 0 to 10 with no gaps.
 * OfferLayout_Default is 0, so an unset field reads as the default layout.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x2000386")]
    public enum OfferLayoutType : byte
    {
        [Il2CppDummyDll.Token(Token = "0x4001EFF")]
        OfferLayout_Default = 0,
        [Il2CppDummyDll.Token(Token = "0x4001F00")]
        OfferLayout_DisableAds = 1,
        [Il2CppDummyDll.Token(Token = "0x4001F01")]
        OfferLayout_Lawkeeper = 2,
        [Il2CppDummyDll.Token(Token = "0x4001F02")]
        OfferLayout_HeroLeague = 3,
        [Il2CppDummyDll.Token(Token = "0x4001F03")]
        OfferLayout_KeepRunning = 4,
        [Il2CppDummyDll.Token(Token = "0x4001F04")]
        OfferLayout_Subscription_v1 = 5,
        [Il2CppDummyDll.Token(Token = "0x4001F05")]
        OfferLayout_Subscription_v2 = 6,
        [Il2CppDummyDll.Token(Token = "0x4001F06")]
        OfferLayout_Subscription_v3 = 7,
        [Il2CppDummyDll.Token(Token = "0x4001F07")]
        OfferLayout_Subscription_v4 = 8,
        [Il2CppDummyDll.Token(Token = "0x4001F08")]
        OfferLayout_Subscription_v5 = 9,
        /// <summary>
        /// OfferLayout_Subscription_v1_ACB is 10, after the v5 layout at 9. The subscription
        /// layouts therefore do not all fall in the 5 to 9 range.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4001F09")]
        OfferLayout_Subscription_v1_ACB = 10
    }
}
