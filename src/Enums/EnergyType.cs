namespace Enums
{
	// Token: 0x020003B6 RID: 950
	public enum EnergyType : sbyte
	{
		// Token: 0x04002299 RID: 8857
		Power,
		// Token: 0x0400229A RID: 8858
		Mission_Run,
		// Token: 0x0400229B RID: 8859
		Mission_Refill_Timed,
		// Token: 0x0400229C RID: 8860
		Mission_Collect,
		// Token: 0x0400229D RID: 8861
		Mission_Refill_Timed_Radial,
		// Token: 0x0400229E RID: 8862
		Mission_Collect_Letters,
		// Token: 0x0400229F RID: 8863
		Mission_Get_StuntPoints,
		// Token: 0x040022A0 RID: 8864
		COUNT
	}
}
