namespace Enums {
	// Token: 0x020003A6 RID: 934
	public enum TrophyBuildingType : short {
		// Token: 0x0400221A RID: 8730
		None,
		// Token: 0x0400221B RID: 8731
		Downtown_Blue,
		// Token: 0x0400221C RID: 8732
		Downtown_Red,
		// Token: 0x0400221D RID: 8733
		Downtown_Yellow
	}
}
