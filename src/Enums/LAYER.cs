namespace Enums
{
	// Token: 0x020003AB RID: 939
	public enum LAYER : byte
	{
		// Token: 0x04002236 RID: 8758
		Bottom,
		// Token: 0x04002237 RID: 8759
		H1,
		// Token: 0x04002238 RID: 8760
		H2,
		// Token: 0x04002239 RID: 8761
		H3,
		// Token: 0x0400223A RID: 8762
		H4,
		// Token: 0x0400223B RID: 8763
		H5,
		// Token: 0x0400223C RID: 8764
		H6,
		// Token: 0x0400223D RID: 8765
		H7,
		// Token: 0x0400223E RID: 8766
		H8,
		// Token: 0x0400223F RID: 8767
		H9,
		// Token: 0x04002240 RID: 8768
		H10,
		// Token: 0x04002241 RID: 8769
		H11,
		// Token: 0x04002242 RID: 8770
		H12,
		// Token: 0x04002243 RID: 8771
		B3,
		// Token: 0x04002244 RID: 8772
		B2,
		// Token: 0x04002245 RID: 8773
		B1
	}
}
