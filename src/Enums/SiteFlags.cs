using System;

namespace Enums {
	// Token: 0x0200038E RID: 910
	[Flags]
	public enum SiteFlags {
		// Token: 0x04001F62 RID: 8034
		None = 0,
		// Token: 0x04001F63 RID: 8035
		Nomville_Streets = 2,
		// Token: 0x04001F64 RID: 8036
		Nomville_Rooftops = 4,
		// Token: 0x04001F65 RID: 8037
		Nomville_StormDrain = 8,
		// Token: 0x04001F66 RID: 8038
		Nomville_Fruitmarket = 16,
		// Token: 0x04001F67 RID: 8039
		Nomville_SpiderLair = 32,
		// Token: 0x04001F68 RID: 8040
		Highway_RobotFactory = 64,
		// Token: 0x04001F69 RID: 8041
		Highway_MagicForest = 128,
		// Token: 0x04001F6A RID: 8042
		Highway_SpaceStation = 256,
		// Token: 0x04001F6B RID: 8043
		Highway_Airport = 512,
		// Token: 0x04001F6C RID: 8044
		Highway_Airplane = 1024,
		// Token: 0x04001F6D RID: 8045
		Downtown_Greybox = 2048,
		// Token: 0x04001F6E RID: 8046
		Downtown_Night = 4096,
		// Token: 0x04001F6F RID: 8047
		Construction_A = 8192,
		// Token: 0x04001F70 RID: 8048
		Any = -1
	}
}
