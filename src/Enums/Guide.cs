namespace Enums
{
	// Token: 0x02000384 RID: 900
	public enum GUIDE : byte
	{
		// Token: 0x04001EE7 RID: 7911
		None,
		// Token: 0x04001EE8 RID: 7912
		Guide_A_Basics,
		// Token: 0x04001EE9 RID: 7913
		Guide_B_Advanced
	}
}
