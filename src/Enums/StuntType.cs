namespace Enums {
	// Token: 0x0200039C RID: 924
	public enum StuntType : byte {
		// Token: 0x0400204C RID: 8268
		None,
		// Token: 0x0400204D RID: 8269
		OmNom_1,
		// Token: 0x0400204E RID: 8270
		OmNom_2,
		// Token: 0x0400204F RID: 8271
		OmNom_3,
		// Token: 0x04002050 RID: 8272
		Om_Nelle_1,
		// Token: 0x04002051 RID: 8273
		Om_Nelle_2,
		// Token: 0x04002052 RID: 8274
		Om_Nelle_3,
		// Token: 0x04002053 RID: 8275
		Robokid_1,
		// Token: 0x04002054 RID: 8276
		Robokid_2,
		// Token: 0x04002055 RID: 8277
		Robokid_3,
		// Token: 0x04002056 RID: 8278
		TechKid_1,
		// Token: 0x04002057 RID: 8279
		TechKid_2,
		// Token: 0x04002058 RID: 8280
		TechKid_3,
		// Token: 0x04002059 RID: 8281
		SpaceCowGirl_1,
		// Token: 0x0400205A RID: 8282
		SpaceCowGirl_2,
		// Token: 0x0400205B RID: 8283
		SpaceCowGirl_3,
		// Token: 0x0400205C RID: 8284
		SwordKid_1,
		// Token: 0x0400205D RID: 8285
		SwordKid_2,
		// Token: 0x0400205E RID: 8286
		SwordKid_3,
		// Token: 0x0400205F RID: 8287
		Boo_1,
		// Token: 0x04002060 RID: 8288
		Boo_2,
		// Token: 0x04002061 RID: 8289
		Boo_3,
		// Token: 0x04002062 RID: 8290
		Lick_1,
		// Token: 0x04002063 RID: 8291
		Lick_2,
		// Token: 0x04002064 RID: 8292
		Lick_3,
		// Token: 0x04002065 RID: 8293
		OmNomClassic_1,
		// Token: 0x04002066 RID: 8294
		OmNomClassic_2,
		// Token: 0x04002067 RID: 8295
		OmNomClassic_3,
		// Token: 0x04002068 RID: 8296
		COUNT
	}
}
