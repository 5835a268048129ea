namespace Enums
{
	// Token: 0x020003B1 RID: 945
	public enum CollisionAnimType : byte
	{
		// Token: 0x0400226A RID: 8810
		Default,
		// Token: 0x0400226B RID: 8811
		Fly_Back,
		// Token: 0x0400226C RID: 8812
		Squish_Side,
		// Token: 0x0400226D RID: 8813
		Squish_Down,
		// Token: 0x0400226E RID: 8814
		Col_Front1,
		// Token: 0x0400226F RID: 8815
		Side_Spin_L,
		// Token: 0x04002270 RID: 8816
		Side_Spin_R,
		// Token: 0x04002271 RID: 8817
		Side_Spin_Moving,
		// Token: 0x04002272 RID: 8818
		Col_Front2,
		// Token: 0x04002273 RID: 8819
		Drop_Down_Death,
		// Token: 0x04002274 RID: 8820
		Col_Boost_Basic,
		SlowDown
	}
}
