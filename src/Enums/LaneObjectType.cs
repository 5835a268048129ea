/*
 * Numbers every kind of thing that can sit in a lane: collectables, obstacles, props and some
 * boss-fight and event entries, stored in 16 bits. Most values are assigned implicitly, each one
 * above the member before it. Two explicit values, Obstacle_T at 338 and BossFight_Obstacle_Flame
 * at 500, split the members into three runs: 0 to 67, 338 to 340, and 500 to 509.
 */
namespace Enums
{
    [Il2CppDummyDll.Token(Token = "0x20003A3")]
    public enum LaneObjectType : short
    {
        /// <summary>
        /// None is 0, so a zero-initialised field or default(LaneObjectType) reads as None.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x400208A")]
        None,
        [Il2CppDummyDll.Token(Token = "0x400208B")]
        Collectable_Coin,
        [Il2CppDummyDll.Token(Token = "0x400208C")]
        Collectable_PowerUp,
        [Il2CppDummyDll.Token(Token = "0x400208D")]
        Collectable_DoubleCoins,
        [Il2CppDummyDll.Token(Token = "0x400208E")]
        Collectable_Magnet,
        [Il2CppDummyDll.Token(Token = "0x400208F")]
        Collectable_Pogostick,
        [Il2CppDummyDll.Token(Token = "0x4002090")]
        Collectable_FirstPerson,
        [Il2CppDummyDll.Token(Token = "0x4002091")]
        Collectable_SuperHero,
        [Il2CppDummyDll.Token(Token = "0x4002092")]
        Collectable_Coin10x,
        [Il2CppDummyDll.Token(Token = "0x4002093")]
        Collectable_Reserved_2,
        [Il2CppDummyDll.Token(Token = "0x4002094")]
        Collectable_PowerIcon,
        [Il2CppDummyDll.Token(Token = "0x4002095")]
        Collectable_MissionTargetSpecific,
        /// <summary>
        /// Obstacle_H1 is 12. The prefixes do not mark contiguous ranges: Collectable_ members sit
        /// at 1 to 11, 50 to 60 and 501 to 503, between the obstacle runs. Telling the two kinds
        /// apart by comparing against one numeric bound would therefore misclassify some members.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x4002096")]
        Obstacle_H1,
        [Il2CppDummyDll.Token(Token = "0x4002097")]
        Obstacle_H1g,
        [Il2CppDummyDll.Token(Token = "0x4002098")]
        Obstacle_H1W2,
        [Il2CppDummyDll.Token(Token = "0x4002099")]
        Obstacle_H1W2g,
        [Il2CppDummyDll.Token(Token = "0x400209A")]
        Obstacle_H1W3,
        [Il2CppDummyDll.Token(Token = "0x400209B")]
        Obstacle_H1W3g,
        [Il2CppDummyDll.Token(Token = "0x400209C")]
        Obstacle_RAH3,
        [Il2CppDummyDll.Token(Token = "0x400209D")]
        Obstacle_H2,
        [Il2CppDummyDll.Token(Token = "0x400209E")]
        Obstacle_H2W2,
        [Il2CppDummyDll.Token(Token = "0x400209F")]
        Obstacle_H2g,
        [Il2CppDummyDll.Token(Token = "0x40020A0")]
        Obstacle_H2W3,
        [Il2CppDummyDll.Token(Token = "0x40020A1")]
        Obstacle_H2W2g,
        [Il2CppDummyDll.Token(Token = "0x40020A2")]
        Obstacle_H2W3g,
        [Il2CppDummyDll.Token(Token = "0x40020A3")]
        Obstacle_H3,
        [Il2CppDummyDll.Token(Token = "0x40020A4")]
        Obstacle_H3g,
        [Il2CppDummyDll.Token(Token = "0x40020A5")]
        Obstacle_H3W2,
        [Il2CppDummyDll.Token(Token = "0x40020A6")]
        Obstacle_H3W2g,
        [Il2CppDummyDll.Token(Token = "0x40020A7")]
        Obstacle_LH1,
        [Il2CppDummyDll.Token(Token = "0x40020A8")]
        Obstacle_LH2,
        [Il2CppDummyDll.Token(Token = "0x40020A9")]
        Obstacle_H3W3,
        [Il2CppDummyDll.Token(Token = "0x40020AA")]
        Obstacle_RA,
        [Il2CppDummyDll.Token(Token = "0x40020AB")]
        Obstacle_Invisible,
        [Il2CppDummyDll.Token(Token = "0x40020AC")]
        Obstacle_Trigger,
        [Il2CppDummyDll.Token(Token = "0x40020AD")]
        Obstacle_Wallrun,
        [Il2CppDummyDll.Token(Token = "0x40020AE")]
        Obstacle_LH1W5,
        [Il2CppDummyDll.Token(Token = "0x40020AF")]
        Obstacle_LH2W5,
        [Il2CppDummyDll.Token(Token = "0x40020B0")]
        Obstacle_LH3W5,
        [Il2CppDummyDll.Token(Token = "0x40020B1")]
        Obstacle_F,
        [Il2CppDummyDll.Token(Token = "0x40020B2")]
        Obstacle_LH3,
        [Il2CppDummyDll.Token(Token = "0x40020B3")]
        Obstacle_SM,
        [Il2CppDummyDll.Token(Token = "0x40020B4")]
        Obstacle_RM,
        [Il2CppDummyDll.Token(Token = "0x40020B5")]
        Obstacle_Wall_Straight,
        [Il2CppDummyDll.Token(Token = "0x40020B6")]
        Obstacle_Wall_Corner,
        [Il2CppDummyDll.Token(Token = "0x40020B7")]
        Obstacle_Wall_Side,
        [Il2CppDummyDll.Token(Token = "0x40020B8")]
        Obstacle_Wall_End,
        [Il2CppDummyDll.Token(Token = "0x40020B9")]
        Obstacle_Floor,
        [Il2CppDummyDll.Token(Token = "0x40020BA")]
        Obstacle_Wall,
        [Il2CppDummyDll.Token(Token = "0x40020BB")]
        Obstacle_Opening,
        /// <summary>
        /// Collectable_Any is 50, right after Obstacle_Opening at 49. Collectable_SpeedBoost
        /// through Collectable_Placeholder9 follow as 51 to 60.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40020BC")]
        Collectable_Any,
        [Il2CppDummyDll.Token(Token = "0x40020BD")]
        Collectable_SpeedBoost,
        [Il2CppDummyDll.Token(Token = "0x40020BE")]
        Collectable_Placeholder1,
        [Il2CppDummyDll.Token(Token = "0x40020BF")]
        Collectable_Placeholder2,
        [Il2CppDummyDll.Token(Token = "0x40020C0")]
        Collectable_Placeholder3,
        [Il2CppDummyDll.Token(Token = "0x40020C1")]
        Collectable_Placeholder4,
        [Il2CppDummyDll.Token(Token = "0x40020C2")]
        Collectable_Placeholder5,
        [Il2CppDummyDll.Token(Token = "0x40020C3")]
        Collectable_Placeholder6,
        [Il2CppDummyDll.Token(Token = "0x40020C4")]
        Collectable_Placeholder7,
        [Il2CppDummyDll.Token(Token = "0x40020C5")]
        Collectable_Placeholder8,
        [Il2CppDummyDll.Token(Token = "0x40020C6")]
        Collectable_Placeholder9,
        /// <summary>
        /// Inserting a member anywhere in this implicit run shifts every following value up to
        /// Obstacle_RAH3W3. For example, a new entry before Obstacle_H9 would move it from 61 to
        /// 62. Obstacle_T stays at 338 because it is set explicitly.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40020C7")]
        Obstacle_H9,
        [Il2CppDummyDll.Token(Token = "0x40020C8")]
        Obstacle_Zipline_Start,
        [Il2CppDummyDll.Token(Token = "0x40020C9")]
        Obstacle_Zipline_End,
        [Il2CppDummyDll.Token(Token = "0x40020CA")]
        Obstacle_RAW2,
        [Il2CppDummyDll.Token(Token = "0x40020CB")]
        Obstacle_RAH3W2,
        [Il2CppDummyDll.Token(Token = "0x40020CC")]
        Obstacle_RAW3,
        [Il2CppDummyDll.Token(Token = "0x40020CD")]
        Obstacle_RAH3W3,
        /// <summary>
        /// The explicit 338 leaves 68 to 337 without names. Casting a number from that gap still
        /// gives a LaneObjectType, but it matches no member and Enum.IsDefined reports it as
        /// undefined. Obstacle_Stopper and Obstacle_LH1W2 continue at 339 and 340.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40020CE")]
        Obstacle_T = 338,
        [Il2CppDummyDll.Token(Token = "0x40020CF")]
        Obstacle_Stopper,
        [Il2CppDummyDll.Token(Token = "0x40020D0")]
        Obstacle_LH1W2,
        /// <summary>
        /// Restarts the numbering at 500, so the members after it run from 501
        /// (Collectable_BossFightRocket) to 508 (Obstacle_Biome). The values 341 to 499 have no
        /// names.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40020D1")]
        BossFight_Obstacle_Flame = 500,
        [Il2CppDummyDll.Token(Token = "0x40020D2")]
        Collectable_BossFightRocket,
        /// <summary>
        /// Collectable_Stamp is 502 and Collectable_CharacterShard is 503; Prop_Large and
        /// Prop_Small are 504 and 505.
        /// </summary>
        Collectable_Stamp,
        Collectable_CharacterShard,
        Prop_Large,
        Prop_Small,
        HonoluluRush,
        SeoulOlympics,
        Obstacle_Biome,
        /// <summary>
        /// COUNT is 509, one past the largest value, but there are only 80 members. An array sized
        /// by COUNT and indexed by this enum has mostly unused slots.
        /// </summary>
        [Il2CppDummyDll.Token(Token = "0x40020D3")]
        COUNT
    }
}
