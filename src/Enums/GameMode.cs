namespace Enums
{
	// Token: 0x02000387 RID: 903
	public enum GameMode : byte
	{
		// Token: 0x04001F0B RID: 7947
		Default,
		// Token: 0x04001F0C RID: 7948
		COUNT
	}
}
