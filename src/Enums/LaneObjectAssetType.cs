namespace Enums
{
	// Token: 0x020003A1 RID: 929
	public enum LaneObjectAssetType : byte
	{
		// Token: 0x04002081 RID: 8321
		None,
		// Token: 0x04002082 RID: 8322
		Collectable,
		// Token: 0x04002083 RID: 8323
		Obstacle,
		// Token: 0x04002084 RID: 8324
		Prop,
		Site
	}
}
