namespace Enums {
	// Token: 0x0200039B RID: 923
	public enum VehicleType : byte {
		// Token: 0x04002048 RID: 8264
		None,
		// Token: 0x04002049 RID: 8265
		Scooter,
		// Token: 0x0400204A RID: 8266
		COUNT
	}
}
