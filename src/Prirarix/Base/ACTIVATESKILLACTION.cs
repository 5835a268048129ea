namespace Prirarix.Base {
	// Token: 0x0200050C RID: 1292
	public enum ACTIVATESKILLACTION : byte {
		// Token: 0x04002E61 RID: 11873
		None
	}
}
