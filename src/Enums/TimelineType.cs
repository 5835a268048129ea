namespace Enums {
	// Token: 0x020003BB RID: 955
	public enum TimelineType : byte {
		// Token: 0x040022D1 RID: 8913
		None,
		// Token: 0x040022D2 RID: 8914
		Mission_1_Saving_Cheddar,
		// Token: 0x040022D3 RID: 8915
		COUNT
	}
}
