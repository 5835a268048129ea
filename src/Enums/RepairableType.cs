namespace Enums {
	// Token: 0x020003B9 RID: 953
	public enum RepairableType : byte {
		// Token: 0x040022B5 RID: 8885
		None,
		// Token: 0x040022B6 RID: 8886
		Stage_1_House_Clean_Up,
		// Token: 0x040022B7 RID: 8887
		Stage_2_House_Base,
		// Token: 0x040022B8 RID: 8888
		Stage_3_House_Frames,
		// Token: 0x040022B9 RID: 8889
		Stage_4_House_Walls,
		// Token: 0x040022BA RID: 8890
		Stage_5_House_Roof_and_Windows,
		// Token: 0x040022BB RID: 8891
		Stage_6_House_Satellite_Dish,
		// Token: 0x040022BC RID: 8892
		Stage_7_House_Antenna,
		// Token: 0x040022BD RID: 8893
		Stage_8_House_Telescope,
		// Token: 0x040022BE RID: 8894
		Stage_9_Computer_Motherboard,
		// Token: 0x040022BF RID: 8895
		Stage_10_Computer_Fatherboard,
		// Token: 0x040022C0 RID: 8896
		Stage_11_Computer_Ocular_Unit,
		// Token: 0x040022C1 RID: 8897
		Stage_12_Computer_Indicatory_Unit,
		// Token: 0x040022C2 RID: 8898
		Stage_13_Computer_CPU,
		// Token: 0x040022C3 RID: 8899
		Stage_14_Computer_Generator_and_Wiring,
		// Token: 0x040022C4 RID: 8900
		Stage_15_All_Power_Up,
		Charger,
		// Token: 0x040022C5 RID: 8901
		COUNT
	}
}
