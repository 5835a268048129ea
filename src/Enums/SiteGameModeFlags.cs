using System;

namespace Enums {
	// Token: 0x02000390 RID: 912
	[Flags]
	public enum SiteGameModeFlags {
		// Token: 0x04001F7C RID: 8060
		None = 0,
		// Token: 0x04001F7D RID: 8061
		BasicRun = 2,
		// Token: 0x04001F7E RID: 8062
		WallRun = 4,
		// Token: 0x04001F7F RID: 8063
		Multiplayer = 8,
		// Token: 0x04001F80 RID: 8064
		Any = -1
	}
}
