namespace Enums
{
	// Token: 0x020003A2 RID: 930
	public enum LaneObjectGroupType : byte
	{
		// Token: 0x04002086 RID: 8326
		SingleObject,
		// Token: 0x04002087 RID: 8327
		Group,
		// Token: 0x04002088 RID: 8328
		GroupWithParent
	}
}
