namespace Prirarix.Base {
	// Token: 0x02000510 RID: 1296
	public enum AdPlacement : byte {
		// Token: 0x04002E78 RID: 11896
		None,
		// Token: 0x04002E79 RID: 11897
		continue_run,
		// Token: 0x04002E7A RID: 11898
		chest_timer,
		// Token: 0x04002E7B RID: 11899
		wheel_of_fortune,
		// Token: 0x04002E7C RID: 11900
		single_run_character,
		// Token: 0x04002E7D RID: 11901
		out_of_coins,
		// Token: 0x04002E7E RID: 11902
		double_coins,
		// Token: 0x04002E7F RID: 11903
		save_bonus,
		// Token: 0x04002E80 RID: 11904
		double_energy,
		// Token: 0x04002E81 RID: 11905
		free_shop_item,
		// Token: 0x04002E82 RID: 11906
		forcedAd_runEnd,
		// Token: 0x04002E83 RID: 11907
		forcedAd_missionComplete,
		// Token: 0x04002E84 RID: 11908
		forcedAd_missionComplete_interstitial,
		// Token: 0x04002E85 RID: 11909
		forcedAd_restartMission_interstitial,
		// Token: 0x04002E86 RID: 11910
		forcedAd_restartFreeRun_interstitial,
		// Token: 0x04002E87 RID: 11911
		forcedAd_closeGameOver,
		// Token: 0x04002E88 RID: 11912
		forcedAd_giveUp_interstitial,
		// Token: 0x04002E89 RID: 11913
		continue_run_multiplayer,
		// Token: 0x04002E8A RID: 11914
		multiply_coins_multiplayer,
		// Token: 0x04002E8B RID: 11915
		forcedAd_restartMultiplayer_interstitial,
		// Token: 0x04002E8C RID: 11916
		forcedAd_closeMultiplayer_interstitial,
		// Token: 0x04002E8D RID: 11917
		out_of_tokens,
		Game_Over,
		Gameplay_ObstacleRespawn,
		Offers_Play_Mission,
		PlayMissionDoor,
		CashOutButton,
		Ferrari_Waiting,
		Gameplay_FreeStuff,
		Gameplay_RunSabotaged,
		Gameplay_MoneyPileBoost_EarnBoost,
		MoneyExchanger,
		Catto_TadBag,
		Boost_PersistentWorld_BundleAds,
		TreasureChest_Button,
		ChestTreasure,
		InfiniteRun_Recovery,
		AD_SWITCH_SECTION,
		AD_INVITE_NEED_HELP,
		AD_RUN_AWAY,
		AD_REVIVE_AMMO,
		AD_GET_GOLD_GEM
	}
}
