using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.UserDataHandling
{
	/// <summary>
	/// Only six members carry an explicit value: Site_Reserved_X_Unlocked = 59,
	/// Accessory_CapeUnlocked = 100, Accessory_X_Unlocked_Reserved = 130,
	/// Cust_eyes_03_col_1_unlocked = 170, MAX = 356 and LAST = 959. Every other member takes the
	/// value of the member above it plus one. Inserting, removing or reordering any member
	/// therefore renumbers every implicit member after it, up to the next explicit one. Saved
	/// progress refers to these numbers, so renumbering would attach old saves to the wrong flags.
	/// </summary>
	[Token(Token = "0x2000440")]
	public enum IntValueFlag
	{
		// Token: 0x040028A3 RID: 10403
		[Token(Token = "0x40028A3")]
		None,
		// Token: 0x040028A4 RID: 10404
		[Token(Token = "0x40028A4")]
		Unused_1,
		// Token: 0x040028A5 RID: 10405
		[Token(Token = "0x40028A5")]
		SoundsMuted,
		// Token: 0x040028A6 RID: 10406
		[Token(Token = "0x40028A6")]
		MusicMuted,
		// Token: 0x040028A7 RID: 10407
		[Token(Token = "0x40028A7")]
		GoogleLoginTried,
		// Token: 0x040028A8 RID: 10408
		[Token(Token = "0x40028A8")]
		GoogleLoggedOut,
		// Token: 0x040028A9 RID: 10409
		[Token(Token = "0x40028A9")]
		FacebookLoggedOut,
		// Token: 0x040028AA RID: 10410
		[Token(Token = "0x40028AA")]
		AnalyticsInit,
		// Token: 0x040028AB RID: 10411
		[Token(Token = "0x40028AB")]
		TutorialDone,
		// Token: 0x040028AC RID: 10412
		[Token(Token = "0x40028AC")]
		RateMeYesClicked,
		// Token: 0x040028AD RID: 10413
		[Token(Token = "0x40028AD")]
		ShowRateMe,
		// Token: 0x040028AE RID: 10414
		[Token(Token = "0x40028AE")]
		FirstCollisionDone,
		// Token: 0x040028AF RID: 10415
		[Token(Token = "0x40028AF")]
		NotUsed_12,
		// Token: 0x040028B0 RID: 10416
		[Token(Token = "0x40028B0")]
		NotUsed_13,
		// Token: 0x040028B1 RID: 10417
		[Token(Token = "0x40028B1")]
		NotUsed_14,
		// Token: 0x040028B2 RID: 10418
		[Token(Token = "0x40028B2")]
		NotUsed_15,
		// Token: 0x040028B3 RID: 10419
		[Token(Token = "0x40028B3")]
		NotUsed_16,
		// Token: 0x040028B4 RID: 10420
		[Token(Token = "0x40028B4")]
		NotUsed_17,
		// Token: 0x040028B5 RID: 10421
		[Token(Token = "0x40028B5")]
		NotUsed_18,
		// Token: 0x040028B6 RID: 10422
		[Token(Token = "0x40028B6")]
		NotUsed_19,
		// Token: 0x040028B7 RID: 10423
		[Token(Token = "0x40028B7")]
		NotUsed_20,
		// Token: 0x040028B8 RID: 10424
		[Token(Token = "0x40028B8")]
		Downtown_Race_0_1_Unlocked,
		// Token: 0x040028B9 RID: 10425
		[Token(Token = "0x40028B9")]
		Downtown_Race_0_2_Unlocked,
		// Token: 0x040028BA RID: 10426
		[Token(Token = "0x40028BA")]
		Downtown_Race_0_3_Unlocked,
		// Token: 0x040028BB RID: 10427
		[Token(Token = "0x40028BB")]
		Downtown_Race_0_4_Unlocked,
		// Token: 0x040028BC RID: 10428
		[Token(Token = "0x40028BC")]
		Downtown_Race_1_0_Unlocked,
		// Token: 0x040028BD RID: 10429
		[Token(Token = "0x40028BD")]
		Downtown_Race_1_1_Unlocked,
		// Token: 0x040028BE RID: 10430
		[Token(Token = "0x40028BE")]
		Downtown_Race_1_2_Unlocked,
		// Token: 0x040028BF RID: 10431
		[Token(Token = "0x40028BF")]
		Downtown_Race_1_3_Unlocked,
		// Token: 0x040028C0 RID: 10432
		[Token(Token = "0x40028C0")]
		Downtown_Race_1_4_Unlocked,
		// Token: 0x040028C1 RID: 10433
		[Token(Token = "0x40028C1")]
		Site_Nomville_Streets_Unlocked,
		// Token: 0x040028C2 RID: 10434
		[Token(Token = "0x40028C2")]
		Site_Nomville_Rooftops_Unlocked,
		// Token: 0x040028C3 RID: 10435
		[Token(Token = "0x40028C3")]
		Site_Nomville_StormDrain_Unlocked,
		// Token: 0x040028C4 RID: 10436
		[Token(Token = "0x40028C4")]
		Site_Nomville_Fruitmarket_Unlocked,
		// Token: 0x040028C5 RID: 10437
		[Token(Token = "0x40028C5")]
		Site_Nomville_SpiderLair_Unlocked,
		// Token: 0x040028C6 RID: 10438
		[Token(Token = "0x40028C6")]
		Site_Highway_RobotFactory_Unlocked,
		// Token: 0x040028C7 RID: 10439
		[Token(Token = "0x40028C7")]
		Site_Highway_MagicForest_Unlocked,
		// Token: 0x040028C8 RID: 10440
		[Token(Token = "0x40028C8")]
		Site_Highway_SpaceStation_Unlocked,
		// Token: 0x040028C9 RID: 10441
		[Token(Token = "0x40028C9")]
		Site_Highway_Airport_Unlocked,
		// Token: 0x040028CA RID: 10442
		[Token(Token = "0x40028CA")]
		Site_Highway_Airplane_Unlocked,
		// Token: 0x040028CB RID: 10443
		[Token(Token = "0x40028CB")]
		Site_Reserved_X_Unlocked = 59,
		// Token: 0x040028CC RID: 10444
		[Token(Token = "0x40028CC")]
		Character_OmNelleUnlocked,
		// Token: 0x040028CD RID: 10445
		[Token(Token = "0x40028CD")]
		Character_OnBadassUnlocked,
		// Token: 0x040028CE RID: 10446
		[Token(Token = "0x40028CE")]
		Character_TechKidUnlocked,
		// Token: 0x040028CF RID: 10447
		[Token(Token = "0x40028CF")]
		Character_SpaceCowGirlUnlocked,
		// Token: 0x040028D0 RID: 10448
		[Token(Token = "0x40028D0")]
		Character_SwordKidUnlocked,
		// Token: 0x040028D1 RID: 10449
		[Token(Token = "0x40028D1")]
		Character_BooUnlocked,
		// Token: 0x040028D2 RID: 10450
		[Token(Token = "0x40028D2")]
		Character_LickUnlocked,
		// Token: 0x040028D3 RID: 10451
		[Token(Token = "0x40028D3")]
		Character_OmNomClassicUnlocked,
		// Token: 0x040028D4 RID: 10452
		[Token(Token = "0x40028D4")]
		Character_OmNomAeonVisorUnlocked,
		// Token: 0x040028D5 RID: 10453
		[Token(Token = "0x40028D5")]
		Character_OmNomCrawlerUnlocked,
		// Token: 0x040028D6 RID: 10454
		[Token(Token = "0x40028D6")]
		Character_OmNomNdroidUnlocked,
		// Token: 0x040028D7 RID: 10455
		[Token(Token = "0x40028D7")]
		Character_OmNomCapeUnlocked,
		// Token: 0x040028D8 RID: 10456
		[Token(Token = "0x40028D8")]
		Character_NomOfSteelUnlocked,
		// Token: 0x040028D9 RID: 10457
		[Token(Token = "0x40028D9")]
		Character_OmNomXUnlocked,
		// Token: 0x040028DA RID: 10458
		[Token(Token = "0x40028DA")]
		Character_FireNomUnlocked,
		// Token: 0x040028DB RID: 10459
		[Token(Token = "0x40028DB")]
		Character_EarthNomUnlocked,
		// Token: 0x040028DC RID: 10460
		[Token(Token = "0x40028DC")]
		Character_IceNomUnlocked,
		// Token: 0x040028DD RID: 10461
		[Token(Token = "0x40028DD")]
		Character_WindNomUnlocked,
		// Token: 0x040028DE RID: 10462
		[Token(Token = "0x40028DE")]
		Character_CustomNomUnlocked,
		// Token: 0x040028DF RID: 10463
		[Token(Token = "0x40028DF")]
		Accessory_CapeUnlocked = 100,
		// Token: 0x040028E0 RID: 10464
		[Token(Token = "0x40028E0")]
		Accessory_LightHelmetUnlocked,
		// Token: 0x040028E1 RID: 10465
		[Token(Token = "0x40028E1")]
		Accessory_SunglassesUnlocked,
		// Token: 0x040028E2 RID: 10466
		[Token(Token = "0x40028E2")]
		Accessory_GasMaskUnlocked,
		// Token: 0x040028E3 RID: 10467
		[Token(Token = "0x40028E3")]
		Accessory_CrownUnlocked,
		// Token: 0x040028E4 RID: 10468
		[Token(Token = "0x40028E4")]
		Accessory_X_Unlocked_Reserved = 130,
		// Token: 0x040028E5 RID: 10469
		[Token(Token = "0x40028E5")]
		Tip_PowerUpUpgrade_Done,
		// Token: 0x040028E6 RID: 10470
		[Token(Token = "0x40028E6")]
		Tip_NewCharPowerUpUpgrade_Done,
		// Token: 0x040028E7 RID: 10471
		[Token(Token = "0x40028E7")]
		Tip_CharacterUnlock_Done,
		// Token: 0x040028E8 RID: 10472
		[Token(Token = "0x40028E8")]
		Hint_WoF_Seen,
		// Token: 0x040028E9 RID: 10473
		[Token(Token = "0x40028E9")]
		Hint_Shop_Seen,
		// Token: 0x040028EA RID: 10474
		[Token(Token = "0x40028EA")]
		Leaderboard_ChallengeEnded,
		// Token: 0x040028EB RID: 10475
		[Token(Token = "0x40028EB")]
		NotificationsDisabled,
		// Token: 0x040028EC RID: 10476
		[Token(Token = "0x40028EC")]
		ConsentGiven_PersonalizedAds,
		// Token: 0x040028ED RID: 10477
		[Token(Token = "0x40028ED")]
		ConsentGiven_Analytics,
		// Token: 0x040028EE RID: 10478
		[Token(Token = "0x40028EE")]
		Daily_Mission_Easy_Active,
		// Token: 0x040028EF RID: 10479
		[Token(Token = "0x40028EF")]
		Daily_Mission_Medium_Active,
		// Token: 0x040028F0 RID: 10480
		[Token(Token = "0x40028F0")]
		Daily_Mission_Hard_Active,
		// Token: 0x040028F1 RID: 10481
		[Token(Token = "0x40028F1")]
		AppsFlyer_ConversionDataReceived,
		// Token: 0x040028F2 RID: 10482
		[Token(Token = "0x40028F2")]
		CrossPromoInstall,
		// Token: 0x040028F3 RID: 10483
		[Token(Token = "0x40028F3")]
		CrossPromoEventSent,
		// Token: 0x040028F4 RID: 10484
		[Token(Token = "0x40028F4")]
		Offer_TechKidBundle_Bought,
		// Token: 0x040028F5 RID: 10485
		[Token(Token = "0x40028F5")]
		Offer_KeepRunning_Bought,
		// Token: 0x040028F6 RID: 10486
		[Token(Token = "0x40028F6")]
		Offer_CapeCharacter_Bought,
		// Token: 0x040028F7 RID: 10487
		[Token(Token = "0x40028F7")]
		Offer_SuperHeroes_Bought,
		// Token: 0x040028F8 RID: 10488
		[Token(Token = "0x40028F8")]
		Offer_NoAds_Bought,
		// Token: 0x040028F9 RID: 10489
		[Token(Token = "0x40028F9")]
		No_Ads_Bought,
		// Token: 0x040028FA RID: 10490
		[Token(Token = "0x40028FA")]
		ContinueWithAdOfferShowed,
		// Token: 0x040028FB RID: 10491
		[Token(Token = "0x40028FB")]
		MenuBackgroundCharacterOfferShowed,
		// Token: 0x040028FC RID: 10492
		[Token(Token = "0x40028FC")]
		Subscribed_Product_1,
		// Token: 0x040028FD RID: 10493
		[Token(Token = "0x40028FD")]
		SubEnabled_NoAds,
		// Token: 0x040028FE RID: 10494
		[Token(Token = "0x40028FE")]
		SubEnabled_DailyBonus,
		// Token: 0x040028FF RID: 10495
		[Token(Token = "0x40028FF")]
		DailyFirstBootDone,
		// Token: 0x04002900 RID: 10496
		[Token(Token = "0x4002900")]
		SubEnabled_UnlockAllCharacters,
		// Token: 0x04002901 RID: 10497
		[Token(Token = "0x4002901")]
		AnniversaryPopupSeen,
		// Token: 0x04002902 RID: 10498
		[Token(Token = "0x4002902")]
		MultiplayerTutorialSeen,
		// Token: 0x04002903 RID: 10499
		[Token(Token = "0x4002903")]
		MultiplayerIntroSeen,
		// Token: 0x04002904 RID: 10500
		[Token(Token = "0x4002904")]
		Analytics_FirstSubscriptionEventSent,
		// Token: 0x04002905 RID: 10501
		[Token(Token = "0x4002905")]
		CharacterUpgradeTutorialSeen,
		// Token: 0x04002906 RID: 10502
		[Token(Token = "0x4002906")]
		CustomizationTutoialSeen,
		// Token: 0x04002907 RID: 10503
		[Token(Token = "0x4002907")]
		FirstSeenCountrySetBeforeFirstAnalyticsFlush,
		// Token: 0x04002908 RID: 10504
		[Token(Token = "0x4002908")]
		FirebaseInstallParametersSent,
		// Token: 0x04002909 RID: 10505
		[Token(Token = "0x4002909")]
		Firebase_FirstSubscriptionEventSent,
		// Token: 0x0400290A RID: 10506
		[Token(Token = "0x400290A")]
		Cust_eyes_03_col_1_unlocked = 170,
		// Token: 0x0400290B RID: 10507
		[Token(Token = "0x400290B")]
		Cust_eyes_03_col_2_unlocked,
		// Token: 0x0400290C RID: 10508
		[Token(Token = "0x400290C")]
		Cust_eyes_03_col_3_unlocked,
		// Token: 0x0400290D RID: 10509
		[Token(Token = "0x400290D")]
		Cust_eyes_03_col_4_unlocked,
		// Token: 0x0400290E RID: 10510
		[Token(Token = "0x400290E")]
		Cust_eyes_04_col_1_unlocked,
		// Token: 0x0400290F RID: 10511
		[Token(Token = "0x400290F")]
		Cust_eyes_04_col_2_unlocked,
		// Token: 0x04002910 RID: 10512
		[Token(Token = "0x4002910")]
		Cust_eyes_04_col_3_unlocked,
		// Token: 0x04002911 RID: 10513
		[Token(Token = "0x4002911")]
		Cust_eyes_04_col_4_unlocked,
		// Token: 0x04002912 RID: 10514
		[Token(Token = "0x4002912")]
		Cust_eyes_05_col_1_unlocked,
		// Token: 0x04002913 RID: 10515
		[Token(Token = "0x4002913")]
		Cust_eyes_05_col_2_unlocked,
		// Token: 0x04002914 RID: 10516
		[Token(Token = "0x4002914")]
		Cust_eyes_05_col_3_unlocked,
		// Token: 0x04002915 RID: 10517
		[Token(Token = "0x4002915")]
		Cust_eyes_05_col_4_unlocked,
		// Token: 0x04002916 RID: 10518
		[Token(Token = "0x4002916")]
		Cust_eyes_06_col_1_unlocked,
		// Token: 0x04002917 RID: 10519
		[Token(Token = "0x4002917")]
		Cust_eyes_06_col_2_unlocked,
		// Token: 0x04002918 RID: 10520
		[Token(Token = "0x4002918")]
		Cust_eyes_06_col_3_unlocked,
		// Token: 0x04002919 RID: 10521
		[Token(Token = "0x4002919")]
		Cust_eyes_06_col_4_unlocked,
		// Token: 0x0400291A RID: 10522
		[Token(Token = "0x400291A")]
		Cust_eyes_07_col_1_unlocked,
		// Token: 0x0400291B RID: 10523
		[Token(Token = "0x400291B")]
		Cust_eyes_07_col_2_unlocked,
		// Token: 0x0400291C RID: 10524
		[Token(Token = "0x400291C")]
		Cust_eyes_07_col_3_unlocked,
		// Token: 0x0400291D RID: 10525
		[Token(Token = "0x400291D")]
		Cust_eyes_07_col_4_unlocked,
		// Token: 0x0400291E RID: 10526
		[Token(Token = "0x400291E")]
		Cust_eyes_08_col_1_unlocked,
		// Token: 0x0400291F RID: 10527
		[Token(Token = "0x400291F")]
		Cust_eyes_08_col_2_unlocked,
		// Token: 0x04002920 RID: 10528
		[Token(Token = "0x4002920")]
		Cust_eyes_08_col_3_unlocked,
		// Token: 0x04002921 RID: 10529
		[Token(Token = "0x4002921")]
		Cust_eyes_08_col_4_unlocked,
		// Token: 0x04002922 RID: 10530
		[Token(Token = "0x4002922")]
		Cust_eyes_09_col_1_unlocked,
		// Token: 0x04002923 RID: 10531
		[Token(Token = "0x4002923")]
		Cust_eyes_09_col_2_unlocked,
		// Token: 0x04002924 RID: 10532
		[Token(Token = "0x4002924")]
		Cust_eyes_09_col_3_unlocked,
		// Token: 0x04002925 RID: 10533
		[Token(Token = "0x4002925")]
		Cust_eyes_09_col_4_unlocked,
		// Token: 0x04002926 RID: 10534
		[Token(Token = "0x4002926")]
		Cust_eyes_10_col_1_unlocked,
		// Token: 0x04002927 RID: 10535
		[Token(Token = "0x4002927")]
		Cust_eyes_10_col_2_unlocked,
		// Token: 0x04002928 RID: 10536
		[Token(Token = "0x4002928")]
		Cust_eyes_10_col_3_unlocked,
		// Token: 0x04002929 RID: 10537
		[Token(Token = "0x4002929")]
		Cust_eyes_10_col_4_unlocked,
		// Token: 0x0400292A RID: 10538
		[Token(Token = "0x400292A")]
		Cust_eyes_11_col_1_unlocked,
		// Token: 0x0400292B RID: 10539
		[Token(Token = "0x400292B")]
		Cust_eyes_11_col_2_unlocked,
		// Token: 0x0400292C RID: 10540
		[Token(Token = "0x400292C")]
		Cust_eyes_11_col_3_unlocked,
		// Token: 0x0400292D RID: 10541
		[Token(Token = "0x400292D")]
		Cust_eyes_11_col_4_unlocked,
		// Token: 0x0400292E RID: 10542
		[Token(Token = "0x400292E")]
		Cust_eyes_12_col_1_unlocked,
		// Token: 0x0400292F RID: 10543
		[Token(Token = "0x400292F")]
		Cust_eyes_12_col_2_unlocked,
		// Token: 0x04002930 RID: 10544
		[Token(Token = "0x4002930")]
		Cust_eyes_12_col_3_unlocked,
		// Token: 0x04002931 RID: 10545
		[Token(Token = "0x4002931")]
		Cust_eyes_12_col_4_unlocked,
		// Token: 0x04002932 RID: 10546
		[Token(Token = "0x4002932")]
		Cust_eyes_13_col_1_unlocked,
		// Token: 0x04002933 RID: 10547
		[Token(Token = "0x4002933")]
		Cust_eyes_13_col_2_unlocked,
		// Token: 0x04002934 RID: 10548
		[Token(Token = "0x4002934")]
		Cust_eyes_13_col_3_unlocked,
		// Token: 0x04002935 RID: 10549
		[Token(Token = "0x4002935")]
		Cust_eyes_13_col_4_unlocked,
		// Token: 0x04002936 RID: 10550
		[Token(Token = "0x4002936")]
		Cust_eyes_14_col_1_unlocked,
		// Token: 0x04002937 RID: 10551
		[Token(Token = "0x4002937")]
		Cust_eyes_14_col_2_unlocked,
		// Token: 0x04002938 RID: 10552
		[Token(Token = "0x4002938")]
		Cust_eyes_14_col_3_unlocked,
		// Token: 0x04002939 RID: 10553
		[Token(Token = "0x4002939")]
		Cust_eyes_14_col_4_unlocked,
		// Token: 0x0400293A RID: 10554
		[Token(Token = "0x400293A")]
		Cust_teeth_02_unlocked,
		// Token: 0x0400293B RID: 10555
		[Token(Token = "0x400293B")]
		Cust_teeth_03_unlocked,
		// Token: 0x0400293C RID: 10556
		[Token(Token = "0x400293C")]
		Cust_teeth_04_unlocked,
		// Token: 0x0400293D RID: 10557
		[Token(Token = "0x400293D")]
		Cust_teeth_05_unlocked,
		// Token: 0x0400293E RID: 10558
		[Token(Token = "0x400293E")]
		Cust_teeth_06_unlocked,
		// Token: 0x0400293F RID: 10559
		[Token(Token = "0x400293F")]
		Cust_teeth_07_unlocked,
		// Token: 0x04002940 RID: 10560
		[Token(Token = "0x4002940")]
		Cust_teeth_08_unlocked,
		// Token: 0x04002941 RID: 10561
		[Token(Token = "0x4002941")]
		Cust_teeth_09_unlocked,
		// Token: 0x04002942 RID: 10562
		[Token(Token = "0x4002942")]
		Cust_teeth_10_unlocked,
		// Token: 0x04002943 RID: 10563
		[Token(Token = "0x4002943")]
		Cust_teeth_11_unlocked,
		// Token: 0x04002944 RID: 10564
		[Token(Token = "0x4002944")]
		Cust_teeth_12_unlocked,
		// Token: 0x04002945 RID: 10565
		[Token(Token = "0x4002945")]
		Cust_antenna_02_unlocked,
		// Token: 0x04002946 RID: 10566
		[Token(Token = "0x4002946")]
		Cust_antenna_03_unlocked,
		// Token: 0x04002947 RID: 10567
		[Token(Token = "0x4002947")]
		Cust_antenna_04_unlocked,
		// Token: 0x04002948 RID: 10568
		[Token(Token = "0x4002948")]
		Cust_antenna_05_unlocked,
		// Token: 0x04002949 RID: 10569
		[Token(Token = "0x4002949")]
		Cust_antenna_06_unlocked,
		// Token: 0x0400294A RID: 10570
		[Token(Token = "0x400294A")]
		Cust_antenna_07_unlocked,
		// Token: 0x0400294B RID: 10571
		[Token(Token = "0x400294B")]
		Cust_antenna_08_unlocked,
		// Token: 0x0400294C RID: 10572
		[Token(Token = "0x400294C")]
		Cust_accessory_03_col_1_unlocked,
		// Token: 0x0400294D RID: 10573
		[Token(Token = "0x400294D")]
		Cust_accessory_03_col_2_unlocked,
		// Token: 0x0400294E RID: 10574
		[Token(Token = "0x400294E")]
		Cust_accessory_03_col_3_unlocked,
		// Token: 0x0400294F RID: 10575
		[Token(Token = "0x400294F")]
		Cust_accessory_03_col_4_unlocked,
		// Token: 0x04002950 RID: 10576
		[Token(Token = "0x4002950")]
		Cust_accessory_04_col_1_unlocked,
		// Token: 0x04002951 RID: 10577
		[Token(Token = "0x4002951")]
		Cust_accessory_04_col_2_unlocked,
		// Token: 0x04002952 RID: 10578
		[Token(Token = "0x4002952")]
		Cust_accessory_04_col_3_unlocked,
		// Token: 0x04002953 RID: 10579
		[Token(Token = "0x4002953")]
		Cust_accessory_04_col_4_unlocked,
		// Token: 0x04002954 RID: 10580
		[Token(Token = "0x4002954")]
		Cust_accessory_05_col_1_unlocked,
		// Token: 0x04002955 RID: 10581
		[Token(Token = "0x4002955")]
		Cust_accessory_05_col_2_unlocked,
		// Token: 0x04002956 RID: 10582
		[Token(Token = "0x4002956")]
		Cust_accessory_05_col_3_unlocked,
		// Token: 0x04002957 RID: 10583
		[Token(Token = "0x4002957")]
		Cust_accessory_05_col_4_unlocked,
		// Token: 0x04002958 RID: 10584
		[Token(Token = "0x4002958")]
		Cust_accessory_06_col_1_unlocked,
		// Token: 0x04002959 RID: 10585
		[Token(Token = "0x4002959")]
		Cust_accessory_06_col_2_unlocked,
		// Token: 0x0400295A RID: 10586
		[Token(Token = "0x400295A")]
		Cust_accessory_06_col_3_unlocked,
		// Token: 0x0400295B RID: 10587
		[Token(Token = "0x400295B")]
		Cust_accessory_06_col_4_unlocked,
		// Token: 0x0400295C RID: 10588
		[Token(Token = "0x400295C")]
		Cust_accessory_07_col_1_unlocked,
		// Token: 0x0400295D RID: 10589
		[Token(Token = "0x400295D")]
		Cust_accessory_07_col_2_unlocked,
		// Token: 0x0400295E RID: 10590
		[Token(Token = "0x400295E")]
		Cust_accessory_07_col_3_unlocked,
		// Token: 0x0400295F RID: 10591
		[Token(Token = "0x400295F")]
		Cust_accessory_07_col_4_unlocked,
		// Token: 0x04002960 RID: 10592
		[Token(Token = "0x4002960")]
		Cust_accessory_08_col_1_unlocked,
		// Token: 0x04002961 RID: 10593
		[Token(Token = "0x4002961")]
		Cust_accessory_08_col_2_unlocked,
		// Token: 0x04002962 RID: 10594
		[Token(Token = "0x4002962")]
		Cust_accessory_08_col_3_unlocked,
		// Token: 0x04002963 RID: 10595
		[Token(Token = "0x4002963")]
		Cust_accessory_08_col_4_unlocked,
		// Token: 0x04002964 RID: 10596
		[Token(Token = "0x4002964")]
		Cust_accessory_09_col_1_unlocked,
		// Token: 0x04002965 RID: 10597
		[Token(Token = "0x4002965")]
		Cust_accessory_09_col_2_unlocked,
		// Token: 0x04002966 RID: 10598
		[Token(Token = "0x4002966")]
		Cust_accessory_09_col_3_unlocked,
		// Token: 0x04002967 RID: 10599
		[Token(Token = "0x4002967")]
		Cust_accessory_09_col_4_unlocked,
		// Token: 0x04002968 RID: 10600
		[Token(Token = "0x4002968")]
		Cust_accessory_10_col_1_unlocked,
		// Token: 0x04002969 RID: 10601
		[Token(Token = "0x4002969")]
		Cust_accessory_10_col_2_unlocked,
		// Token: 0x0400296A RID: 10602
		[Token(Token = "0x400296A")]
		Cust_accessory_10_col_3_unlocked,
		// Token: 0x0400296B RID: 10603
		[Token(Token = "0x400296B")]
		Cust_accessory_10_col_4_unlocked,
		// Token: 0x0400296C RID: 10604
		[Token(Token = "0x400296C")]
		Cust_accessory_11_col_1_unlocked,
		// Token: 0x0400296D RID: 10605
		[Token(Token = "0x400296D")]
		Cust_accessory_11_col_2_unlocked,
		// Token: 0x0400296E RID: 10606
		[Token(Token = "0x400296E")]
		Cust_accessory_11_col_3_unlocked,
		// Token: 0x0400296F RID: 10607
		[Token(Token = "0x400296F")]
		Cust_accessory_11_col_4_unlocked,
		// Token: 0x04002970 RID: 10608
		[Token(Token = "0x4002970")]
		Cust_accessory_12_col_1_unlocked,
		// Token: 0x04002971 RID: 10609
		[Token(Token = "0x4002971")]
		Cust_accessory_12_col_2_unlocked,
		// Token: 0x04002972 RID: 10610
		[Token(Token = "0x4002972")]
		Cust_accessory_12_col_3_unlocked,
		// Token: 0x04002973 RID: 10611
		[Token(Token = "0x4002973")]
		Cust_accessory_12_col_4_unlocked,
		// Token: 0x04002974 RID: 10612
		[Token(Token = "0x4002974")]
		Cust_accessory_13_col_1_unlocked,
		// Token: 0x04002975 RID: 10613
		[Token(Token = "0x4002975")]
		Cust_accessory_13_col_2_unlocked,
		// Token: 0x04002976 RID: 10614
		[Token(Token = "0x4002976")]
		Cust_accessory_13_col_3_unlocked,
		// Token: 0x04002977 RID: 10615
		[Token(Token = "0x4002977")]
		Cust_accessory_13_col_4_unlocked,
		// Token: 0x04002978 RID: 10616
		[Token(Token = "0x4002978")]
		Cust_accessory_14_col_1_unlocked,
		// Token: 0x04002979 RID: 10617
		[Token(Token = "0x4002979")]
		Cust_accessory_14_col_2_unlocked,
		// Token: 0x0400297A RID: 10618
		[Token(Token = "0x400297A")]
		Cust_accessory_14_col_3_unlocked,
		// Token: 0x0400297B RID: 10619
		[Token(Token = "0x400297B")]
		Cust_accessory_14_col_4_unlocked,
		// Token: 0x0400297C RID: 10620
		[Token(Token = "0x400297C")]
		Cust_accessory_15_col_1_unlocked,
		// Token: 0x0400297D RID: 10621
		[Token(Token = "0x400297D")]
		Cust_accessory_15_col_2_unlocked,
		// Token: 0x0400297E RID: 10622
		[Token(Token = "0x400297E")]
		Cust_accessory_15_col_3_unlocked,
		// Token: 0x0400297F RID: 10623
		[Token(Token = "0x400297F")]
		Cust_accessory_15_col_4_unlocked,
		// Token: 0x04002980 RID: 10624
		[Token(Token = "0x4002980")]
		Cust_outfit_01_col_1_unlocked,
		// Token: 0x04002981 RID: 10625
		[Token(Token = "0x4002981")]
		Cust_outfit_01_col_2_unlocked,
		// Token: 0x04002982 RID: 10626
		[Token(Token = "0x4002982")]
		Cust_outfit_01_col_3_unlocked,
		// Token: 0x04002983 RID: 10627
		[Token(Token = "0x4002983")]
		Cust_outfit_01_col_4_unlocked,
		// Token: 0x04002984 RID: 10628
		[Token(Token = "0x4002984")]
		Cust_outfit_02_col_1_unlocked,
		// Token: 0x04002985 RID: 10629
		[Token(Token = "0x4002985")]
		Cust_outfit_02_col_2_unlocked,
		// Token: 0x04002986 RID: 10630
		[Token(Token = "0x4002986")]
		Cust_outfit_02_col_3_unlocked,
		// Token: 0x04002987 RID: 10631
		[Token(Token = "0x4002987")]
		Cust_outfit_02_col_4_unlocked,
		// Token: 0x04002988 RID: 10632
		[Token(Token = "0x4002988")]
		Cust_outfit_03_col_1_unlocked,
		// Token: 0x04002989 RID: 10633
		[Token(Token = "0x4002989")]
		Cust_outfit_03_col_2_unlocked,
		// Token: 0x0400298A RID: 10634
		[Token(Token = "0x400298A")]
		Cust_outfit_03_col_3_unlocked,
		// Token: 0x0400298B RID: 10635
		[Token(Token = "0x400298B")]
		Cust_outfit_03_col_4_unlocked,
		// Token: 0x0400298C RID: 10636
		[Token(Token = "0x400298C")]
		Cust_outfit_04_col_1_unlocked,
		// Token: 0x0400298D RID: 10637
		[Token(Token = "0x400298D")]
		Cust_outfit_04_col_2_unlocked,
		// Token: 0x0400298E RID: 10638
		[Token(Token = "0x400298E")]
		Cust_outfit_04_col_3_unlocked,
		// Token: 0x0400298F RID: 10639
		[Token(Token = "0x400298F")]
		Cust_outfit_04_col_4_unlocked,
		// Token: 0x04002990 RID: 10640
		[Token(Token = "0x4002990")]
		Cust_outfit_05_col_1_unlocked,
		// Token: 0x04002991 RID: 10641
		[Token(Token = "0x4002991")]
		Cust_outfit_05_col_2_unlocked,
		// Token: 0x04002992 RID: 10642
		[Token(Token = "0x4002992")]
		Cust_outfit_05_col_3_unlocked,
		// Token: 0x04002993 RID: 10643
		[Token(Token = "0x4002993")]
		Cust_outfit_05_col_4_unlocked,
		// Token: 0x04002994 RID: 10644
		[Token(Token = "0x4002994")]
		Cust_outfit_06_col_1_unlocked,
		// Token: 0x04002995 RID: 10645
		[Token(Token = "0x4002995")]
		Cust_outfit_06_col_2_unlocked,
		// Token: 0x04002996 RID: 10646
		[Token(Token = "0x4002996")]
		Cust_outfit_06_col_3_unlocked,
		// Token: 0x04002997 RID: 10647
		[Token(Token = "0x4002997")]
		Cust_outfit_06_col_4_unlocked,
		// Token: 0x04002998 RID: 10648
		[Token(Token = "0x4002998")]
		Cust_outfit_07_col_1_unlocked,
		// Token: 0x04002999 RID: 10649
		[Token(Token = "0x4002999")]
		Cust_outfit_07_col_2_unlocked,
		// Token: 0x0400299A RID: 10650
		[Token(Token = "0x400299A")]
		Cust_outfit_07_col_3_unlocked,
		// Token: 0x0400299B RID: 10651
		[Token(Token = "0x400299B")]
		Cust_outfit_07_col_4_unlocked,
		// Token: 0x0400299C RID: 10652
		[Token(Token = "0x400299C")]
		Cust_outfit_08_col_1_unlocked,
		// Token: 0x0400299D RID: 10653
		[Token(Token = "0x400299D")]
		Cust_outfit_08_col_2_unlocked,
		// Token: 0x0400299E RID: 10654
		[Token(Token = "0x400299E")]
		Cust_outfit_08_col_3_unlocked,
		// Token: 0x0400299F RID: 10655
		[Token(Token = "0x400299F")]
		Cust_outfit_08_col_4_unlocked,
		// Token: 0x040029A0 RID: 10656
		[Token(Token = "0x40029A0")]
		Cust_outfit_09_col_1_unlocked,
		// Token: 0x040029A1 RID: 10657
		[Token(Token = "0x40029A1")]
		Cust_outfit_09_col_2_unlocked,
		// Token: 0x040029A2 RID: 10658
		[Token(Token = "0x40029A2")]
		Cust_outfit_09_col_3_unlocked,
		// Token: 0x040029A3 RID: 10659
		[Token(Token = "0x40029A3")]
		Cust_outfit_09_col_4_unlocked,
		// Token: 0x040029A4 RID: 10660
		[Token(Token = "0x40029A4")]
		Cust_outfit_10_col_1_unlocked,
		// Token: 0x040029A5 RID: 10661
		[Token(Token = "0x40029A5")]
		Cust_outfit_10_col_2_unlocked,
		// Token: 0x040029A6 RID: 10662
		[Token(Token = "0x40029A6")]
		Cust_outfit_10_col_3_unlocked,
		// Token: 0x040029A7 RID: 10663
		[Token(Token = "0x40029A7")]
		Cust_outfit_10_col_4_unlocked,
		// Token: 0x040029A8 RID: 10664
		[Token(Token = "0x40029A8")]
		Cust_outfit_11_col_1_unlocked,
		// Token: 0x040029A9 RID: 10665
		[Token(Token = "0x40029A9")]
		Cust_outfit_11_col_2_unlocked,
		// Token: 0x040029AA RID: 10666
		[Token(Token = "0x40029AA")]
		Cust_outfit_11_col_3_unlocked,
		// Token: 0x040029AB RID: 10667
		[Token(Token = "0x40029AB")]
		Cust_outfit_11_col_4_unlocked,
		// Token: 0x040029AC RID: 10668
		[Token(Token = "0x40029AC")]
		Cust_outfit_12_col_1_unlocked,
		// Token: 0x040029AD RID: 10669
		[Token(Token = "0x40029AD")]
		Cust_outfit_12_col_2_unlocked,
		// Token: 0x040029AE RID: 10670
		[Token(Token = "0x40029AE")]
		Cust_outfit_12_col_3_unlocked,
		// Token: 0x040029AF RID: 10671
		[Token(Token = "0x40029AF")]
		Cust_outfit_12_col_4_unlocked,
		// Token: 0x040029B0 RID: 10672
		[Token(Token = "0x40029B0")]
		Cust_gloves_01_col_1_unlocked,
		// Token: 0x040029B1 RID: 10673
		[Token(Token = "0x40029B1")]
		Cust_gloves_01_col_2_unlocked,
		// Token: 0x040029B2 RID: 10674
		[Token(Token = "0x40029B2")]
		Cust_gloves_01_col_3_unlocked,
		// Token: 0x040029B3 RID: 10675
		[Token(Token = "0x40029B3")]
		Cust_gloves_01_col_4_unlocked,
		// Token: 0x040029B4 RID: 10676
		[Token(Token = "0x40029B4")]
		Cust_gloves_02_col_1_unlocked,
		// Token: 0x040029B5 RID: 10677
		[Token(Token = "0x40029B5")]
		Cust_gloves_02_col_2_unlocked,
		// Token: 0x040029B6 RID: 10678
		[Token(Token = "0x40029B6")]
		Cust_gloves_02_col_3_unlocked,
		// Token: 0x040029B7 RID: 10679
		[Token(Token = "0x40029B7")]
		Cust_gloves_02_col_4_unlocked,
		// Token: 0x040029B8 RID: 10680
		[Token(Token = "0x40029B8")]
		Cust_shoes_01_col_1_unlocked,
		// Token: 0x040029B9 RID: 10681
		[Token(Token = "0x40029B9")]
		Cust_shoes_01_col_2_unlocked,
		// Token: 0x040029BA RID: 10682
		[Token(Token = "0x40029BA")]
		Cust_shoes_01_col_3_unlocked,
		// Token: 0x040029BB RID: 10683
		[Token(Token = "0x40029BB")]
		Cust_shoes_01_col_4_unlocked,
		// Token: 0x040029BC RID: 10684
		[Token(Token = "0x40029BC")]
		Cust_shoes_02_col_1_unlocked,
		// Token: 0x040029BD RID: 10685
		[Token(Token = "0x40029BD")]
		Cust_shoes_02_col_2_unlocked,
		// Token: 0x040029BE RID: 10686
		[Token(Token = "0x40029BE")]
		Cust_shoes_02_col_3_unlocked,
		// Token: 0x040029BF RID: 10687
		[Token(Token = "0x40029BF")]
		Cust_shoes_02_col_4_unlocked,
		// Token: 0x040029C0 RID: 10688
		[Token(Token = "0x40029C0")]
		Cust_win_anim_02_unlocked,
		// Token: 0x040029C1 RID: 10689
		[Token(Token = "0x40029C1")]
		Cust_win_anim_03_unlocked,
		// Token: 0x040029C2 RID: 10690
		[Token(Token = "0x40029C2")]
		Cust_win_anim_04_unlocked,
		// Token: 0x040029C3 RID: 10691
		[Token(Token = "0x40029C3")]
		Cust_win_anim_05_unlocked,
		// Token: 0x040029C4 RID: 10692
		[Token(Token = "0x40029C4")]
		MAX = 356,
		// Token: 0x040029C5 RID: 10693
		[Token(Token = "0x40029C5")]
		LAST = 959
	}
}
