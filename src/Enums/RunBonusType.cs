namespace Enums {
	// Token: 0x02000388 RID: 904
	public enum RunBonusType : byte {
		// Token: 0x04001F0E RID: 7950
		None,
		// Token: 0x04001F0F RID: 7951
		Coins,
		// Token: 0x04001F10 RID: 7952
		MagnetDuration,
		// Token: 0x04001F11 RID: 7953
		HighJumpDuration,
		// Token: 0x04001F12 RID: 7954
		Attack,
		// Token: 0x04001F13 RID: 7955
		EnergyGain,
		// Token: 0x04001F14 RID: 7956
		StuntScore,
		// Token: 0x04001F15 RID: 7957
		DoubleCoinsDuration,
		// Token: 0x04001F16 RID: 7958
		FirstPersonDuration,
		// Token: 0x04001F17 RID: 7959
		SuperPowers
	}
}
