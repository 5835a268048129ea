namespace Enums {
	// Token: 0x0200038C RID: 908
	public enum Theme : byte {
		// Token: 0x04001F48 RID: 8008
		None,
		// Token: 0x04001F49 RID: 8009
		Nomville,
		// Token: 0x04001F4A RID: 8010
		Highway,
		// Token: 0x04001F4B RID: 8011
		Downtown,
		// Token: 0x04001F4C RID: 8012
		Construction,
		// Token: 0x04001F4D RID: 8013
		GoGame
	}
}
