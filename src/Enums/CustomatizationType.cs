namespace Enums
{
	// Token: 0x02000398 RID: 920
	public enum CustomatizationType : byte
	{
		// Token: 0x04002007 RID: 8199
		None,
		// Token: 0x04002008 RID: 8200
		Torso,
		// Token: 0x04002009 RID: 8201
		Antenna,
		// Token: 0x0400200A RID: 8202
		Eyes,
		// Token: 0x0400200B RID: 8203
		Teeth,
		// Token: 0x0400200C RID: 8204
		Outfit,
		// Token: 0x0400200D RID: 8205
		Accessory,
		// Token: 0x0400200E RID: 8206
		WinAnimation,
		// Token: 0x0400200F RID: 8207
		Gloves,
		// Token: 0x04002010 RID: 8208
		Shoes,
		// Token: 0x04002011 RID: 8209
		COUNT
	}
}
