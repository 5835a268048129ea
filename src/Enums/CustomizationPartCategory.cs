namespace Enums
{
	// Token: 0x02000399 RID: 921
	public enum CustomizationPartCategory
	{
		// Token: 0x04002013 RID: 8211
		None,
		// Token: 0x04002014 RID: 8212
		Body,
		// Token: 0x04002015 RID: 8213
		Outfit,
		// Token: 0x04002016 RID: 8214
		Antenna,
		// Token: 0x04002017 RID: 8215
		Tiara,
		// Token: 0x04002018 RID: 8216
		Sunglasses,
		// Token: 0x04002019 RID: 8217
		Hat,
		// Token: 0x0400201A RID: 8218
		GloveHat,
		// Token: 0x0400201B RID: 8219
		HelmetFull,
		// Token: 0x0400201C RID: 8220
		Pupils,
		// Token: 0x0400201D RID: 8221
		EyeLashes,
		// Token: 0x0400201E RID: 8222
		EyeBalls,
		// Token: 0x0400201F RID: 8223
		EyeLids,
		// Token: 0x04002020 RID: 8224
		Teeth,
		// Token: 0x04002021 RID: 8225
		FootL,
		// Token: 0x04002022 RID: 8226
		FootR,
		// Token: 0x04002023 RID: 8227
		ShoeL,
		// Token: 0x04002024 RID: 8228
		ShoeR,
		// Token: 0x04002025 RID: 8229
		HandL,
		// Token: 0x04002026 RID: 8230
		HandR,
		// Token: 0x04002027 RID: 8231
		GloveL,
		// Token: 0x04002028 RID: 8232
		GloveR,
		// Token: 0x04002029 RID: 8233
		Glove_LR,
		// Token: 0x0400202A RID: 8234
		Shoe_LR,
		// Token: 0x0400202B RID: 8235
		Goggles,
		// Token: 0x0400202C RID: 8236
		MAX
	}
}
