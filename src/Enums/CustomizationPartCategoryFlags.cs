using System;

namespace Enums
{
	// Token: 0x0200039A RID: 922
	[Flags]
	public enum CustomizationPartCategoryFlags
	{
		// Token: 0x0400202E RID: 8238
		None = 0,
		// Token: 0x0400202F RID: 8239
		Body = 2,
		// Token: 0x04002030 RID: 8240
		Outfit = 4,
		// Token: 0x04002031 RID: 8241
		Antenna = 8,
		// Token: 0x04002032 RID: 8242
		Tiara = 16,
		// Token: 0x04002033 RID: 8243
		Sunglasses = 32,
		// Token: 0x04002034 RID: 8244
		Hat = 64,
		// Token: 0x04002035 RID: 8245
		GloveHat = 128,
		// Token: 0x04002036 RID: 8246
		HelmetFull = 256,
		// Token: 0x04002037 RID: 8247
		Pupils = 512,
		// Token: 0x04002038 RID: 8248
		EyeLashes = 1024,
		// Token: 0x04002039 RID: 8249
		EyeBalls = 2048,
		// Token: 0x0400203A RID: 8250
		EyeLids = 4096,
		// Token: 0x0400203B RID: 8251
		Teeth = 8192,
		// Token: 0x0400203C RID: 8252
		FootL = 16384,
		// Token: 0x0400203D RID: 8253
		FootR = 32768,
		// Token: 0x0400203E RID: 8254
		ShoeL = 65536,
		// Token: 0x0400203F RID: 8255
		ShoeR = 131072,
		// Token: 0x04002040 RID: 8256
		HandL = 262144,
		// Token: 0x04002041 RID: 8257
		HandR = 524288,
		// Token: 0x04002042 RID: 8258
		GloveL = 1048576,
		// Token: 0x04002043 RID: 8259
		GloveR = 2097152,
		// Token: 0x04002044 RID: 8260
		Glove_LR = 4194304,
		// Token: 0x04002045 RID: 8261
		Shoe_LR = 8388608,
		// Token: 0x04002046 RID: 8262
		Goggles = 16777216
	}
}
