namespace Enums {
	// Token: 0x02000396 RID: 918
	public enum UnlockType {
		// Token: 0x04001FED RID: 8173
		None,
		// Token: 0x04001FEE RID: 8174
		Tokens,
		// Token: 0x04001FEF RID: 8175
		TimeInSeconds,
		// Token: 0x04001FF0 RID: 8176
		CompleteMissions,
		// Token: 0x04001FF1 RID: 8177
		MysteryUnlock,
		// Token: 0x04001FF2 RID: 8178
		Coins,
		// Token: 0x04001FF3 RID: 8179
		OnlySingleRun,
		// Token: 0x04001FF4 RID: 8180
		Only_IAP,
		// Token: 0x04001FF5 RID: 8181
		Coins_AfterTimedIAP,
		// Token: 0x04001FF6 RID: 8182
		OnlySingleRun_AfterTimedIAP,
		// Token: 0x04001FF7 RID: 8183
		Automatic
	}
}
