namespace Enums
{
	// Token: 0x0200039F RID: 927
	public enum InStuntAreaState : byte
	{
		// Token: 0x04002078 RID: 8312
		No,
		// Token: 0x04002079 RID: 8313
		Yes,
		// Token: 0x0400207A RID: 8314
		WaitingForLateAnalytics
	}
}
