namespace Enums
{
	// Token: 0x020003AC RID: 940
	public enum LANE : sbyte
	{
		// Token: 0x04002247 RID: 8775
		Left_5 = -5,
		// Token: 0x04002248 RID: 8776
		Left_4,
		// Token: 0x04002249 RID: 8777
		Left_3,
		// Token: 0x0400224A RID: 8778
		Left_2,
		// Token: 0x0400224B RID: 8779
		Left,
		// Token: 0x0400224C RID: 8780
		Middle,
		// Token: 0x0400224D RID: 8781
		Right,
		// Token: 0x0400224E RID: 8782
		Right_2,
		// Token: 0x0400224F RID: 8783
		Right_3,
		// Token: 0x04002250 RID: 8784
		Right_4,
		// Token: 0x04002251 RID: 8785
		Right_5
	}
}
