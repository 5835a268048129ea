namespace Prirarix.Base {
	// Token: 0x02000511 RID: 1297
	public enum AdType : byte {
		// Token: 0x04002E8F RID: 11919
		None,
		// Token: 0x04002E90 RID: 11920
		video,
		// Token: 0x04002E91 RID: 11921
		interstitial
	}
}
