namespace Enums
{
	// Token: 0x02000394 RID: 916
	public enum CharacterType : byte
	{
		// Token: 0x04001FA8 RID: 8104
		None,
		// Token: 0x04001FA9 RID: 8105
		Player,
		// Token: 0x04001FAA RID: 8106
		Bot,
		// Token: 0x04001FAB RID: 8107
		Ghost
	}
}
