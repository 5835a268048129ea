namespace Enums {
	// Token: 0x020003A0 RID: 928
	public enum StuntState : byte {
		// Token: 0x0400207C RID: 8316
		None,
		// Token: 0x0400207D RID: 8317
		OnStuntRamp,
		// Token: 0x0400207E RID: 8318
		PerformingStunt,
		// Token: 0x0400207F RID: 8319
		StuntFly
	}
}
