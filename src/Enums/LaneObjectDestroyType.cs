namespace Enums
{
	// Token: 0x020003B0 RID: 944
	public enum LaneObjectDestroyType : sbyte
	{
		// Token: 0x04002264 RID: 8804
		Default,
		// Token: 0x04002265 RID: 8805
		FlyOff,
		// Token: 0x04002266 RID: 8806
		Disappear,
		// Token: 0x04002267 RID: 8807
		Indestructible,
		// Token: 0x04002268 RID: 8808
		Fall
	}
}
