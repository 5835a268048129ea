namespace Enums {
	// Token: 0x0200038D RID: 909
	public enum Site : byte {
		// Token: 0x04001F4F RID: 8015
		None,
		// Token: 0x04001F50 RID: 8016
		Nomville_Streets,
		// Token: 0x04001F51 RID: 8017
		Nomville_Rooftops,
		// Token: 0x04001F52 RID: 8018
		Nomville_StormDrain,
		// Token: 0x04001F53 RID: 8019
		Nomville_Fruitmarket,
		// Token: 0x04001F54 RID: 8020
		Nomville_SpiderLair,
		// Token: 0x04001F55 RID: 8021
		Highway_RobotFactory,
		// Token: 0x04001F56 RID: 8022
		Highway_MagicForest,
		// Token: 0x04001F57 RID: 8023
		Highway_SpaceStation,
		// Token: 0x04001F58 RID: 8024
		Highway_Airport,
		// Token: 0x04001F59 RID: 8025
		Highway_Airplane,
		// Token: 0x04001F5A RID: 8026
		Downtown_Greybox,
		// Token: 0x04001F5B RID: 8027
		Downtown_Night,
		// Token: 0x04001F5C RID: 8028
		Construction_A,
		// Token: 0x04001F5D RID: 8029
		Egypt_1,
		// Token: 0x04001F5E RID: 8030
		WildWest,
		// Token: 0x04001F5F RID: 8031
		GG_DownTown,
		// Token: 0x04001F60 RID: 8032
		COUNT
	}
}
