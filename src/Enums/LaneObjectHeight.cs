namespace Enums
{
	// Token: 0x020003AF RID: 943
	public enum LaneObjectHeight : byte
	{
		// Token: 0x04002260 RID: 8800
		Ignore,
		// Token: 0x04002261 RID: 8801
		OneLayer,
		// Token: 0x04002262 RID: 8802
		TwoLayers
	}
}
