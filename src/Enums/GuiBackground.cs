namespace Enums
{
	// Token: 0x02000383 RID: 899
	public enum GUIBACKGROUND : byte
	{
		// Token: 0x04001EDF RID: 7903
		None,
		// Token: 0x04001EE0 RID: 7904
		UIBackground_Default,
		// Token: 0x04001EE1 RID: 7905
		UIBackground_BlueTint,
		// Token: 0x04001EE2 RID: 7906
		UIBackground_SolidLightBlue,
		// Token: 0x04001EE3 RID: 7907
		UIBackground_PurpleTint,
		// Token: 0x04001EE4 RID: 7908
		UIBackground_GreenTint,
		// Token: 0x04001EE5 RID: 7909
		UIBackground_BlueGlow
	}
}
