namespace Enums {
	// Token: 0x0200039E RID: 926
	public enum UsingPredefinedBlocks : byte {
		// Token: 0x04002074 RID: 8308
		No,
		// Token: 0x04002075 RID: 8309
		Yes,
		// Token: 0x04002076 RID: 8310
		StoppedUsing
	}
}
