namespace Enums
{
	// Token: 0x0200039D RID: 925
	public enum GroupCurve : byte
	{
		// Token: 0x0400206A RID: 8298
		None,
		// Token: 0x0400206B RID: 8299
		LeftOneLane,
		// Token: 0x0400206C RID: 8300
		LeftTwoLanes,
		// Token: 0x0400206D RID: 8301
		RightOneLane,
		// Token: 0x0400206E RID: 8302
		RightTwoLanes,
		// Token: 0x0400206F RID: 8303
		FullJump,
		// Token: 0x04002070 RID: 8304
		JumpFirstHalf,
		// Token: 0x04002071 RID: 8305
		JumpLastHalf,
		// Token: 0x04002072 RID: 8306
		JumpDownFromH2
	}
}
