namespace Enums
{
	// Token: 0x020003B3 RID: 947
	public enum HOLESIZE : byte
	{
		// Token: 0x04002279 RID: 8825
		NoHole,
		// Token: 0x0400227A RID: 8826
		HalfLayer,
		// Token: 0x0400227B RID: 8827
		OneLayer
	}
}
