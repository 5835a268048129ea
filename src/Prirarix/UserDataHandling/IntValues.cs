using System;

namespace Prirarix.UserDataHandling
{
    // Token: 0x0200043F RID: 1087
    public enum IntValues
    {
        // Token: 0x040026FC RID: 9980
        None,
        // Token: 0x040026FD RID: 9981
        Version,
        // Token: 0x040026FE RID: 9982
        BooleanFlags1,
        // Token: 0x040026FF RID: 9983
        BooleanFlags2,
        // Token: 0x04002700 RID: 9984
        BooleanFlags3,
        // Token: 0x04002701 RID: 9985
        BooleanFlags4,
        // Token: 0x04002702 RID: 9986
        BooleanFlags5,
        // Token: 0x04002703 RID: 9987
        BooleanFlags6,
        // Token: 0x04002704 RID: 9988
        BooleanFlags7,
        // Token: 0x04002705 RID: 9989
        BooleanFlags8,
        // Token: 0x04002706 RID: 9990
        BooleanFlags9,
        // Token: 0x04002707 RID: 9991
        BooleanFlags10,
        // Token: 0x04002708 RID: 9992
        BooleanFlags11,
        // Token: 0x04002709 RID: 9993
        BooleanFlags12,
        // Token: 0x0400270A RID: 9994
        BooleanFlags13,
        // Token: 0x0400270B RID: 9995
        BooleanFlags14,
        // Token: 0x0400270C RID: 9996
        BooleanFlags15,
        // Token: 0x0400270D RID: 9997
        BooleanFlags16,
        // Token: 0x0400270E RID: 9998
        BooleanFlags17,
        // Token: 0x0400270F RID: 9999
        BooleanFlags18,
        // Token: 0x04002710 RID: 10000
        BooleanFlags19,
        // Token: 0x04002711 RID: 10001
        BooleanFlags20,
        // Token: 0x04002712 RID: 10002
        BooleanFlags21,
        // Token: 0x04002713 RID: 10003
        BooleanFlags22,
        // Token: 0x04002714 RID: 10004
        BooleanFlags23,
        // Token: 0x04002715 RID: 10005
        BooleanFlags24,
        // Token: 0x04002716 RID: 10006
        BooleanFlags25,
        // Token: 0x04002717 RID: 10007
        BooleanFlags26,
        // Token: 0x04002718 RID: 10008
        BooleanFlags27,
        // Token: 0x04002719 RID: 10009
        BooleanFlags28,
        // Token: 0x0400271A RID: 10010
        BooleanFlags29,
        // Token: 0x0400271B RID: 10011
        BooleanFlags30,
        // Token: 0x0400271C RID: 10012
        Shop_FreeItemIndex,
        // Token: 0x0400271D RID: 10013
        Shop_OffersMissedOrBought,
        // Token: 0x0400271E RID: 10014
        Shop_SpecialOfferEndTime,
        // Token: 0x0400271F RID: 10015
        Shop_FreeItemTimer,
        // Token: 0x04002720 RID: 10016
        FarthestGuide_Seen,
        // Token: 0x04002721 RID: 10017
        SelectedLocationIndex,
        // Token: 0x04002722 RID: 10018
        SelectedRaceIndex,
        // Token: 0x04002723 RID: 10019
        Tickets_Count,
        // Token: 0x04002724 RID: 10020
        Tickets_UnlockedToday,
        // Token: 0x04002725 RID: 10021
        Training_DistanceReachedToday,
        // Token: 0x04002726 RID: 10022
        DateTime_Year_LastReward,
        // Token: 0x04002727 RID: 10023
        DateTime_Month_LastReward,
        // Token: 0x04002728 RID: 10024
        DateTime_Day_LastReward,
        // Token: 0x04002729 RID: 10025
        DateTime_Hour_LastReward,
        // Token: 0x0400272A RID: 10026
        NotUsed_46,
        // Token: 0x0400272B RID: 10027
        NotUsed_47,
        // Token: 0x0400272C RID: 10028
        NotUsed_48,
        // Token: 0x0400272D RID: 10029
        NotUsed_49,
        // Token: 0x0400272E RID: 10030
        NotUsed_50,
        // Token: 0x0400272F RID: 10031
        NotUsed_51,
        // Token: 0x04002730 RID: 10032
        NotUsed_52,
        // Token: 0x04002731 RID: 10033
        NotUsed_53,
        // Token: 0x04002732 RID: 10034
        NotUsed_54,
        // Token: 0x04002733 RID: 10035
        NotUsed_55,
        // Token: 0x04002734 RID: 10036
        NotUsed_56,
        // Token: 0x04002735 RID: 10037
        NotUsed_57,
        // Token: 0x04002736 RID: 10038
        NotUsed_58,
        // Token: 0x04002737 RID: 10039
        NotUsed_59,
        // Token: 0x04002738 RID: 10040
        Race_0_0_BestTime,
        // Token: 0x04002739 RID: 10041
        Race_0_0_BestPlacement,
        // Token: 0x0400273A RID: 10042
        Race_0_1_BestTime,
        // Token: 0x0400273B RID: 10043
        Race_0_1_BestPlacement,
        // Token: 0x0400273C RID: 10044
        Race_0_2_BestTime,
        // Token: 0x0400273D RID: 10045
        Race_0_2_BestPlacement,
        // Token: 0x0400273E RID: 10046
        Race_0_3_BestTime,
        // Token: 0x0400273F RID: 10047
        Race_0_3_BestPlacement,
        // Token: 0x04002740 RID: 10048
        Race_0_4_BestTime,
        // Token: 0x04002741 RID: 10049
        Race_0_4_BestPlacement,
        // Token: 0x04002742 RID: 10050
        Race_1_0_BestTime,
        // Token: 0x04002743 RID: 10051
        Race_1_0_BestPlacement,
        // Token: 0x04002744 RID: 10052
        Race_1_1_BestTime,
        // Token: 0x04002745 RID: 10053
        Race_1_1_BestPlacement,
        // Token: 0x04002746 RID: 10054
        Race_1_2_BestTime,
        // Token: 0x04002747 RID: 10055
        Race_1_2_BestPlacement,
        // Token: 0x04002748 RID: 10056
        Race_1_3_BestTime,
        // Token: 0x04002749 RID: 10057
        Race_1_3_BestPlacement,
        // Token: 0x0400274A RID: 10058
        Race_1_4_BestTime,
        // Token: 0x0400274B RID: 10059
        Race_1_4_BestPlacement,
        // Token: 0x0400274C RID: 10060
        Race_2_0_BestTime,
        // Token: 0x0400274D RID: 10061
        Race_2_0_BestPlacement,
        // Token: 0x0400274E RID: 10062
        Race_2_1_BestTime,
        // Token: 0x0400274F RID: 10063
        Race_2_1_BestPlacement,
        // Token: 0x04002750 RID: 10064
        Race_2_2_BestTime,
        // Token: 0x04002751 RID: 10065
        Race_2_2_BestPlacement,
        // Token: 0x04002752 RID: 10066
        Race_2_3_BestTime,
        // Token: 0x04002753 RID: 10067
        Race_2_3_BestPlacement,
        // Token: 0x04002754 RID: 10068
        Race_2_4_BestTime,
        // Token: 0x04002755 RID: 10069
        Race_2_4_BestPlacement,
        // Token: 0x04002756 RID: 10070
        NotUsed_90,
        // Token: 0x04002757 RID: 10071
        NotUsed_91,
        // Token: 0x04002758 RID: 10072
        NotUsed_92,
        // Token: 0x04002759 RID: 10073
        NotUsed_93,
        // Token: 0x0400275A RID: 10074
        NotUsed_94,
        // Token: 0x0400275B RID: 10075
        NotUsed_95,
        // Token: 0x0400275C RID: 10076
        NotUsed_96,
        // Token: 0x0400275D RID: 10077
        NotUsed_97,
        // Token: 0x0400275E RID: 10078
        NotUsed_98,
        // Token: 0x0400275F RID: 10079
        NotUsed_99,
        // Token: 0x04002760 RID: 10080
        NotUsed_100,
        // Token: 0x04002761 RID: 10081
        NotUsed_101,
        // Token: 0x04002762 RID: 10082
        NotUsed_102,
        // Token: 0x04002763 RID: 10083
        NotUsed_103,
        // Token: 0x04002764 RID: 10084
        NotUsed_104,
        // Token: 0x04002765 RID: 10085
        NotUsed_105,
        // Token: 0x04002766 RID: 10086
        NotUsed_106,
        // Token: 0x04002767 RID: 10087
        NotUsed_107,
        // Token: 0x04002768 RID: 10088
        NotUsed_108,
        // Token: 0x04002769 RID: 10089
        NotUsed_109,
        // Token: 0x0400276A RID: 10090
        NotUsed_110,
        // Token: 0x0400276B RID: 10091
        NotUsed_111,
        // Token: 0x0400276C RID: 10092
        NotUsed_112,
        // Token: 0x0400276D RID: 10093
        NotUsed_113,
        // Token: 0x0400276E RID: 10094
        NotUsed_114,
        // Token: 0x0400276F RID: 10095
        NotUsed_115,
        // Token: 0x04002770 RID: 10096
        NotUsed_116,
        // Token: 0x04002771 RID: 10097
        NotUsed_117,
        // Token: 0x04002772 RID: 10098
        Likes,
        // Token: 0x04002773 RID: 10099
        NotUsed_119,
        // Token: 0x04002774 RID: 10100
        NotUsed_120,
        // Token: 0x04002775 RID: 10101
        TotalCandiesGained,
        // Token: 0x04002776 RID: 10102
        MissionsCompletedCount,
        // Token: 0x04002777 RID: 10103
        TotalRun,
        // Token: 0x04002778 RID: 10104
        AdsWatchedCount,
        // Token: 0x04002779 RID: 10105
        RealMoneyPurchaseCount,
        // Token: 0x0400277A RID: 10106
        TotalLikesGained,
        // Token: 0x0400277B RID: 10107
        TotalLikesSpent,
        // Token: 0x0400277C RID: 10108
        TotalRealMoneySpent,
        // Token: 0x0400277D RID: 10109
        SessionCount,
        // Token: 0x0400277E RID: 10110
        CurrentCharacter,
        // Token: 0x0400277F RID: 10111
        OmNom_MagnetLevel,
        // Token: 0x04002780 RID: 10112
        OnNom_PogostickLevel,
        // Token: 0x04002781 RID: 10113
        OmNom_FirstPersonLevel,
        // Token: 0x04002782 RID: 10114
        OnNom_DoubleCoinsLevel,
        // Token: 0x04002783 RID: 10115
        OnNom_SuperPowersLevel,
        // Token: 0x04002784 RID: 10116
        OnNom_ReservedPowerUpLevel_2,
        // Token: 0x04002785 RID: 10117
        OnNom_AccessoryEquipped,
        // Token: 0x04002786 RID: 10118
        OmNelle_MagnetLevel,
        // Token: 0x04002787 RID: 10119
        OmNelle_PogostickLevel,
        // Token: 0x04002788 RID: 10120
        OmNelle_FirstPersonLevel,
        // Token: 0x04002789 RID: 10121
        OmNelle_DoubleCoinsLevel,
        // Token: 0x0400278A RID: 10122
        OmNelle_SuperPowersLevel,
        // Token: 0x0400278B RID: 10123
        OmNelle_ReservedPowerUpLevel_2,
        // Token: 0x0400278C RID: 10124
        OmNelle_AccessoryEquipped,
        // Token: 0x0400278D RID: 10125
        OmBadass_MagnetLevel,
        // Token: 0x0400278E RID: 10126
        OmBadass_PogostickLevel,
        // Token: 0x0400278F RID: 10127
        OmBadass_FirstPersonLevel,
        // Token: 0x04002790 RID: 10128
        OmBadass_DoubleCoinsLevel,
        // Token: 0x04002791 RID: 10129
        OmBadass_SuperPowersLevel,
        // Token: 0x04002792 RID: 10130
        OmBadass_ReservedPowerUpLevel_2,
        // Token: 0x04002793 RID: 10131
        OmBadass_AccessoryEquipped,
        // Token: 0x04002794 RID: 10132
        TechKid_MagnetLevel,
        // Token: 0x04002795 RID: 10133
        TechKid_PogostickLevel,
        // Token: 0x04002796 RID: 10134
        TechKid_FirstPersonLevel,
        // Token: 0x04002797 RID: 10135
        TechKid_DoubleCoinsLevel,
        // Token: 0x04002798 RID: 10136
        TechKid_SuperPowersLevel,
        // Token: 0x04002799 RID: 10137
        TechKid_ReservedPowerUpLevel_2,
        // Token: 0x0400279A RID: 10138
        TechKid_AccessoryEquipped,
        // Token: 0x0400279B RID: 10139
        SpaceCowGirl_MagnetLevel,
        // Token: 0x0400279C RID: 10140
        SpaceCowGirl_PogostickLevel,
        // Token: 0x0400279D RID: 10141
        SpaceCowGirl_FirstPersonLevel,
        // Token: 0x0400279E RID: 10142
        SpaceCowGirl_DoubleCoinsLevel,
        // Token: 0x0400279F RID: 10143
        SpaceCowGirl_SuperPowersLevel,
        // Token: 0x040027A0 RID: 10144
        SpaceCowGirl_ReservedPowerUpLevel_2,
        // Token: 0x040027A1 RID: 10145
        SpaceCowGirl_AccessoryEquipped,
        // Token: 0x040027A2 RID: 10146
        SwordKid_MagnetLevel,
        // Token: 0x040027A3 RID: 10147
        SwordKid_PogostickLevel,
        // Token: 0x040027A4 RID: 10148
        SwordKid_FirstPersonLevel,
        // Token: 0x040027A5 RID: 10149
        SwordKid_DoubleCoinsLevel,
        // Token: 0x040027A6 RID: 10150
        SwordKid_SuperPowersLevel,
        // Token: 0x040027A7 RID: 10151
        SwordKid_ReservedPowerUpLevel_2,
        // Token: 0x040027A8 RID: 10152
        SwordKid_AccessoryEquipped,
        // Token: 0x040027A9 RID: 10153
        Boo_MagnetLevel,
        // Token: 0x040027AA RID: 10154
        Boo_PogostickLevel,
        // Token: 0x040027AB RID: 10155
        Boo_FirstPersonLevel,
        // Token: 0x040027AC RID: 10156
        Boo_DoubleCoinsLevel,
        // Token: 0x040027AD RID: 10157
        Boo_SuperPowersLevel,
        // Token: 0x040027AE RID: 10158
        Boo_ReservedPowerUpLevel_2,
        // Token: 0x040027AF RID: 10159
        Boo_AccessoryEquipped,
        // Token: 0x040027B0 RID: 10160
        Lick_MagnetLevel,
        // Token: 0x040027B1 RID: 10161
        Lick_PogostickLevel,
        // Token: 0x040027B2 RID: 10162
        Lick_FirstPersonLevel,
        // Token: 0x040027B3 RID: 10163
        Lick_DoubleCoinsLevel,
        // Token: 0x040027B4 RID: 10164
        Lick_SuperPowersLevel,
        // Token: 0x040027B5 RID: 10165
        Lick_ReservedPowerUpLevel_2,
        // Token: 0x040027B6 RID: 10166
        Lick_AccessoryEquipped,
        // Token: 0x040027B7 RID: 10167
        OmNomClassic_MagnetLevel,
        // Token: 0x040027B8 RID: 10168
        OmNomClassic_PogostickLevel,
        // Token: 0x040027B9 RID: 10169
        OmNomClassic_FirstPersonLevel,
        // Token: 0x040027BA RID: 10170
        OmNomClassic_DoubleCoinsLevel,
        // Token: 0x040027BB RID: 10171
        OmNomClassic_SuperPowersLevel,
        // Token: 0x040027BC RID: 10172
        OmNomClassic_ReservedPowerUpLevel_2,
        // Token: 0x040027BD RID: 10173
        OmNomClassic_AccessoryEquipped,
        // Token: 0x040027BE RID: 10174
        OmNomCape_MagnetLevel,
        // Token: 0x040027BF RID: 10175
        OmNomCape_PogostickLevel,
        // Token: 0x040027C0 RID: 10176
        OmNomCape_FirstPersonLevel,
        // Token: 0x040027C1 RID: 10177
        OmNomCape_DoubleCoinsLevel,
        // Token: 0x040027C2 RID: 10178
        OmNomCape_SuperPowersLevel,
        // Token: 0x040027C3 RID: 10179
        OmNomCape_AccessoryEquipped,
        // Token: 0x040027C4 RID: 10180
        Chest_Timer_Seconds,
        // Token: 0x040027C5 RID: 10181
        Chest_Slot_1,
        // Token: 0x040027C6 RID: 10182
        Chest_Slot_2,
        // Token: 0x040027C7 RID: 10183
        Chest_Slot_3,
        // Token: 0x040027C8 RID: 10184
        Good_Chest_Count,
        // Token: 0x040027C9 RID: 10185
        Better_Chest_Count,
        // Token: 0x040027CA RID: 10186
        Best_Chest_Count,
        // Token: 0x040027CB RID: 10187
        Leaderboard_Previous_Seen_Rank,
        // Token: 0x040027CC RID: 10188
        Hint_WoF_Seen_Count,
        // Token: 0x040027CD RID: 10189
        Hint_Shop_Seen_Count,
        // Token: 0x040027CE RID: 10190
        Currency_TokenDoubleCoins,
        // Token: 0x040027CF RID: 10191
        Currency_TokenMagnet,
        // Token: 0x040027D0 RID: 10192
        Currency_TokenFirstPerson,
        // Token: 0x040027D1 RID: 10193
        Currency_TokenPogoStick,
        // Token: 0x040027D2 RID: 10194
        UserAge,
        // Token: 0x040027D3 RID: 10195
        FreeRunLeaderboardScore,
        // Token: 0x040027D4 RID: 10196
        FreeRunLeaderboardOpponentsPassed,
        // Token: 0x040027D5 RID: 10197
        Currency_TokenReserved,
        // Token: 0x040027D6 RID: 10198
        OfferShowedLastTimeMissionsDoneCount,
        // Token: 0x040027D7 RID: 10199
        Hint_Leaderboard_Seen_Count,
        // Token: 0x040027D8 RID: 10200
        Time_SessionStart,
        // Token: 0x040027D9 RID: 10201
        Time_SessionEnd,
        // Token: 0x040027DA RID: 10202
        Time_TotalInGame,
        // Token: 0x040027DB RID: 10203
        Time_LastLogin,
        // Token: 0x040027DC RID: 10204
        ActiveDaysAfterInstall,
        // Token: 0x040027DD RID: 10205
        InstallDate,
        // Token: 0x040027DE RID: 10206
        SessionsCurrentDay,
        // Token: 0x040027DF RID: 10207
        LaunchCount,
        // Token: 0x040027E0 RID: 10208
        LoginCalendarCycleStart,
        // Token: 0x040027E1 RID: 10209
        LoginCalendarClaimCount,
        // Token: 0x040027E2 RID: 10210
        LoginCalendarLastClaimDate,
        // Token: 0x040027E3 RID: 10211
        DailyEventsCompleted,
        // Token: 0x040027E4 RID: 10212
        DailyRewardsClaimed,
        // Token: 0x040027E5 RID: 10213
        LoginRewardsClaimed,
        // Token: 0x040027E6 RID: 10214
        SuperHero_Count,
        // Token: 0x040027E7 RID: 10215
        WheelOfFortune_Spins_Left,
        // Token: 0x040027E8 RID: 10216
        WheelOfFortune_Timer_Start,
        // Token: 0x040027E9 RID: 10217
        Time_LeaderboardStart,
        // Token: 0x040027EA RID: 10218
        Time_LeaderboardCheck,
        // Token: 0x040027EB RID: 10219
        Time_ExtraWoFSpinAndNotTime,
        // Token: 0x040027EC RID: 10220
        Stunt_1_Level,
        // Token: 0x040027ED RID: 10221
        Stunt_2_Level,
        // Token: 0x040027EE RID: 10222
        Stunt_3_Level,
        // Token: 0x040027EF RID: 10223
        Stunt_4_Level,
        // Token: 0x040027F0 RID: 10224
        Stunt_5_Level,
        // Token: 0x040027F1 RID: 10225
        Stunt_6_Level,
        // Token: 0x040027F2 RID: 10226
        Stunt_7_Level,
        // Token: 0x040027F3 RID: 10227
        Stunt_8_Level,
        // Token: 0x040027F4 RID: 10228
        Stunt_9_Level,
        // Token: 0x040027F5 RID: 10229
        Stunt_10_Level,
        // Token: 0x040027F6 RID: 10230
        Stunt_11_Level,
        // Token: 0x040027F7 RID: 10231
        Stunt_12_Level,
        // Token: 0x040027F8 RID: 10232
        Stunt_13_Level,
        // Token: 0x040027F9 RID: 10233
        Stunt_14_Level,
        // Token: 0x040027FA RID: 10234
        Stunt_15_Level,
        // Token: 0x040027FB RID: 10235
        Stunt_16_Level,
        // Token: 0x040027FC RID: 10236
        Stunt_17_Level,
        // Token: 0x040027FD RID: 10237
        Stunt_18_Level,
        // Token: 0x040027FE RID: 10238
        Stunt_19_Level,
        // Token: 0x040027FF RID: 10239
        Stunt_20_Level,
        // Token: 0x04002800 RID: 10240
        Stunt_21_Level,
        // Token: 0x04002801 RID: 10241
        Stunt_22_Level,
        // Token: 0x04002802 RID: 10242
        Stunt_23_Level,
        // Token: 0x04002803 RID: 10243
        Stunt_24_Level,
        // Token: 0x04002804 RID: 10244
        Stunt_25_Level,
        // Token: 0x04002805 RID: 10245
        Stunt_26_Level,
        // Token: 0x04002806 RID: 10246
        Stunt_27_Level,
        // Token: 0x04002807 RID: 10247
        Stunt_28_Level,
        // Token: 0x04002808 RID: 10248
        Stunt_29_Level,
        // Token: 0x04002809 RID: 10249
        Stunt_30_Level,
        // Token: 0x0400280A RID: 10250
        Stunt_31_Level,
        // Token: 0x0400280B RID: 10251
        Stunt_32_Level,
        // Token: 0x0400280C RID: 10252
        Stunt_33_Level,
        // Token: 0x0400280D RID: 10253
        Stunt_34_Level,
        // Token: 0x0400280E RID: 10254
        Stunt_35_Level,
        // Token: 0x0400280F RID: 10255
        Stunt_36_Level,
        // Token: 0x04002810 RID: 10256
        Stunt_38_Level,
        // Token: 0x04002811 RID: 10257
        Stunt_39_Level,
        // Token: 0x04002812 RID: 10258
        Stunt_40_Level,
        // Token: 0x04002813 RID: 10259
        WheelOfFortune_Spin_Count,
        // Token: 0x04002814 RID: 10260
        Leaderboards_OpponentScore_1,
        // Token: 0x04002815 RID: 10261
        Leaderboards_OpponentScore_2,
        // Token: 0x04002816 RID: 10262
        Leaderboards_OpponentScore_3,
        // Token: 0x04002817 RID: 10263
        Leaderboards_OpponentScore_4,
        // Token: 0x04002818 RID: 10264
        Leaderboards_OpponentScore_5,
        // Token: 0x04002819 RID: 10265
        Leaderboards_OpponentScore_6,
        // Token: 0x0400281A RID: 10266
        Leaderboards_OpponentScore_7,
        // Token: 0x0400281B RID: 10267
        Leaderboards_OpponentScore_8,
        // Token: 0x0400281C RID: 10268
        Leaderboards_OpponentScore_9,
        // Token: 0x0400281D RID: 10269
        Leaderboards_OpponentScore_10,
        // Token: 0x0400281E RID: 10270
        Leaderboards_OpponentScore_11,
        // Token: 0x0400281F RID: 10271
        InterstitialAdsWatchedCount,
        // Token: 0x04002820 RID: 10272
        AdWatchedOnRunNumber,
        // Token: 0x04002821 RID: 10273
        Mission_Progress_83,
        // Token: 0x04002822 RID: 10274
        Mission_Progress_84,
        // Token: 0x04002823 RID: 10275
        Mission_Progress_85,
        // Token: 0x04002824 RID: 10276
        Mission_Progress_86,
        // Token: 0x04002825 RID: 10277
        Mission_Progress_87,
        // Token: 0x04002826 RID: 10278
        Mission_Progress_88,
        // Token: 0x04002827 RID: 10279
        Mission_Progress_89,
        // Token: 0x04002828 RID: 10280
        Mission_Progress_90,
        // Token: 0x04002829 RID: 10281
        Mission_Progress_91,
        // Token: 0x0400282A RID: 10282
        Mission_Progress_92,
        // Token: 0x0400282B RID: 10283
        Mission_Progress_93,
        // Token: 0x0400282C RID: 10284
        Mission_Progress_94,
        // Token: 0x0400282D RID: 10285
        Mission_Progress_95,
        // Token: 0x0400282E RID: 10286
        Mission_Progress_96,
        // Token: 0x0400282F RID: 10287
        Mission_Progress_97,
        // Token: 0x04002830 RID: 10288
        Mission_Progress_98,
        // Token: 0x04002831 RID: 10289
        Mission_Progress_99,
        // Token: 0x04002832 RID: 10290
        Mission_Progress_100,
        // Token: 0x04002833 RID: 10291
        FreeRevivesCount,
        // Token: 0x04002834 RID: 10292
        MissionMaxEnergy,
        // Token: 0x04002835 RID: 10293
        OmNomAeonVisor_MagnetLevel,
        // Token: 0x04002836 RID: 10294
        OmNomAeonVisor_PogostickLevel,
        // Token: 0x04002837 RID: 10295
        OmNomAeonVisor_FirstPersonLevel,
        // Token: 0x04002838 RID: 10296
        OmNomAeonVisor_DoubleCoinsLevel,
        // Token: 0x04002839 RID: 10297
        OmNomAeonVisor_SuperPowersLevel,
        // Token: 0x0400283A RID: 10298
        OmNomAeonVisor_AccessoryEquipped,
        // Token: 0x0400283B RID: 10299
        OmNomCrawler_MagnetLevel,
        // Token: 0x0400283C RID: 10300
        OmNomCrawler_PogostickLevel,
        // Token: 0x0400283D RID: 10301
        OmNomCrawler_FirstPersonLevel,
        // Token: 0x0400283E RID: 10302
        OmNomCrawler_DoubleCoinsLevel,
        // Token: 0x0400283F RID: 10303
        OmNomCrawler_SuperPowersLevel,
        // Token: 0x04002840 RID: 10304
        OmNomCrawler_AccessoryEquipped,
        // Token: 0x04002841 RID: 10305
        OmNomNdroid_MagnetLevel,
        // Token: 0x04002842 RID: 10306
        OmNomNdroid_PogostickLevel,
        // Token: 0x04002843 RID: 10307
        OmNomNdroid_FirstPersonLevel,
        // Token: 0x04002844 RID: 10308
        OmNomNdroid_DoubleCoinsLevel,
        // Token: 0x04002845 RID: 10309
        OmNomNdroid_SuperPowersLevel,
        // Token: 0x04002846 RID: 10310
        OmNomNdroid_AccessoryEquipped,
        // Token: 0x04002847 RID: 10311
        ForcedContinueRunWithAdsOfferShowedOnRun,
        // Token: 0x04002848 RID: 10312
        ForcedSingleRunBonusCharOfferShowCounter,
        // Token: 0x04002849 RID: 10313
        ForcedReturnToMainMenuOfferShowedOnRun,
        // Token: 0x0400284A RID: 10314
        DailyFailCount,
        // Token: 0x0400284B RID: 10315
        IAP_Offer_Timer_1,
        // Token: 0x0400284C RID: 10316
        IAP_Offer_Timer_2,
        // Token: 0x0400284D RID: 10317
        IAP_ForcedAdsDay_1,
        // Token: 0x0400284E RID: 10318
        IAP_ForcedAdsDay_2,
        // Token: 0x0400284F RID: 10319
        DailyHomeOpenedCount,
        // Token: 0x04002850 RID: 10320
        SUB_1_ExpireTicks,
        // Token: 0x04002851 RID: 10321
        NomOfSteel_AccessoryEquipped,
        // Token: 0x04002852 RID: 10322
        OmNomX_AccessoryEquipped,
        // Token: 0x04002853 RID: 10323
        FireNom_AccessoryEquipped,
        // Token: 0x04002854 RID: 10324
        EarthNom_AccessoryEquipped,
        // Token: 0x04002855 RID: 10325
        IceNom_AccessoryEquipped,
        // Token: 0x04002856 RID: 10326
        WindNom_AccessoryEquipped,
        // Token: 0x04002857 RID: 10327
        Stunt_NomOfSteel_1_Level,
        // Token: 0x04002858 RID: 10328
        Stunt_NomOfSteel_2_Level,
        // Token: 0x04002859 RID: 10329
        Stunt_NomOfSteel_3_Level,
        // Token: 0x0400285A RID: 10330
        Stunt_OmNomX_1_Level,
        // Token: 0x0400285B RID: 10331
        Stunt_OmNomX_2_Level,
        // Token: 0x0400285C RID: 10332
        Stunt_OmNomX_3_Level,
        // Token: 0x0400285D RID: 10333
        Stunt_FireNom_1_Level,
        // Token: 0x0400285E RID: 10334
        Stunt_FireNom_2_Level,
        // Token: 0x0400285F RID: 10335
        Stunt_FireNom_3_Level,
        // Token: 0x04002860 RID: 10336
        Stunt_EarthNom_1_Level,
        // Token: 0x04002861 RID: 10337
        Stunt_EarthNom_2_Level,
        // Token: 0x04002862 RID: 10338
        Stunt_EarthNom_3_Level,
        // Token: 0x04002863 RID: 10339
        Stunt_IceNom_1_Level,
        // Token: 0x04002864 RID: 10340
        Stunt_IceNom_2_Level,
        // Token: 0x04002865 RID: 10341
        Stunt_IceNom_3_Level,
        // Token: 0x04002866 RID: 10342
        Stunt_WindNom_1_Level,
        // Token: 0x04002867 RID: 10343
        Stunt_WindNom_2_Level,
        // Token: 0x04002868 RID: 10344
        Stunt_WindNom_3_Level,
        // Token: 0x04002869 RID: 10345
        Mission_Progress_101,
        // Token: 0x0400286A RID: 10346
        Mission_Progress_102,
        // Token: 0x0400286B RID: 10347
        Mission_Progress_103,
        // Token: 0x0400286C RID: 10348
        Mission_Progress_104,
        // Token: 0x0400286D RID: 10349
        Mission_Progress_105,
        // Token: 0x0400286E RID: 10350
        Mission_Progress_106,
        // Token: 0x0400286F RID: 10351
        Mission_Progress_107,
        // Token: 0x04002870 RID: 10352
        Mission_Progress_108,
        // Token: 0x04002871 RID: 10353
        Mission_Progress_109,
        // Token: 0x04002872 RID: 10354
        Mission_Progress_110,
        // Token: 0x04002873 RID: 10355
        Mission_Progress_111,
        // Token: 0x04002874 RID: 10356
        Mission_Progress_112,
        // Token: 0x04002875 RID: 10357
        Mission_Progress_113,
        // Token: 0x04002876 RID: 10358
        Mission_Progress_114,
        // Token: 0x04002877 RID: 10359
        Mission_Progress_115,
        // Token: 0x04002878 RID: 10360
        Mission_Progress_116,
        // Token: 0x04002879 RID: 10361
        Mission_Progress_117,
        // Token: 0x0400287A RID: 10362
        Mission_Progress_118,
        // Token: 0x0400287B RID: 10363
        Mission_Progress_119,
        // Token: 0x0400287C RID: 10364
        Mission_Progress_120,
        // Token: 0x0400287D RID: 10365
        DailyLaunchCount,
        // Token: 0x0400287E RID: 10366
        TotalMultiplayerGamesStarted,
        // Token: 0x0400287F RID: 10367
        TotalMultiplayerRoundsStarted,
        // Token: 0x04002880 RID: 10368
        BestMultiplayerScore,
        // Token: 0x04002881 RID: 10369
        Customize_Token,
        // Token: 0x04002882 RID: 10370
        TotalCustomizeTokensGained,
        // Token: 0x04002883 RID: 10371
        TotalCustomizeTokensSpent,
        // Token: 0x04002884 RID: 10372
        FirstSeenCountryCode,
        // Token: 0x04002885 RID: 10373
        CustomNom_MagnetLevel = 400,
        // Token: 0x04002886 RID: 10374
        CustomNom_PogostickLevel,
        // Token: 0x04002887 RID: 10375
        CustomNom_FirstPersonLevel,
        // Token: 0x04002888 RID: 10376
        CustomNom_DoubleCoinsLevel,
        // Token: 0x04002889 RID: 10377
        CustomNom_SuperPowersLevel,
        // Token: 0x0400288A RID: 10378
        CustomNom_ReservedPowerUpLevel_2,
        // Token: 0x0400288B RID: 10379
        CustomNom_AccessoryEquipped,
        // Token: 0x0400288C RID: 10380
        Stunt_CustomNom_1_Level,
        // Token: 0x0400288D RID: 10381
        Stunt_CustomNom_2_Level,
        // Token: 0x0400288E RID: 10382
        Stunt_CustomNom_3_Level,
        // Token: 0x0400288F RID: 10383
        CustomNom_Slot_Torso,
        // Token: 0x04002890 RID: 10384
        CustomNom_Slot_Antenna,
        // Token: 0x04002891 RID: 10385
        CustomNom_Slot_Eyes,
        // Token: 0x04002892 RID: 10386
        CustomNom_Slot_Teeth,
        // Token: 0x04002893 RID: 10387
        CustomNom_Slot_WinAnimation,
        // Token: 0x04002894 RID: 10388
        CustomNom_Slot_Outfit,
        // Token: 0x04002895 RID: 10389
        CustomNom_Slot_Accessory,
        // Token: 0x04002896 RID: 10390
        CustomNom_Slot_Gloves,
        // Token: 0x04002897 RID: 10391
        CustomNom_Slot_Shoes,
        // Token: 0x04002898 RID: 10392
        CustomNom_Color_Torso,
        // Token: 0x04002899 RID: 10393
        CustomNom_Color_Antenna,
        // Token: 0x0400289A RID: 10394
        CustomNom_Color_Eyes,
        // Token: 0x0400289B RID: 10395
        CustomNom_Color_Teeth,
        // Token: 0x0400289C RID: 10396
        CustomNom_Color_WinAnimation,
        // Token: 0x0400289D RID: 10397
        CustomNom_Color_Outfit,
        // Token: 0x0400289E RID: 10398
        CustomNom_Color_Accessory,
        // Token: 0x0400289F RID: 10399
        CustomNom_Color_Gloves,
        // Token: 0x040028A0 RID: 10400
        CustomNom_Color_Shoes,
        FullSolve_RoundOne,
        FullSolve_RoundTwo,
        GarbageSolve_RoundOne,
        GarbageSolve_RoundTwo,
        GarbageSolve_RoundThree,
        GarbageSolve_RoundFour,
        GarbageSolve_RoundFive,
        // Token: 0x040028A1 RID: 10401
        MAX
    }
}
