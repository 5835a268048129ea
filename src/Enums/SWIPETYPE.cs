namespace Enums {
	// Token: 0x020003B7 RID: 951
	public enum SWIPETYPE : byte {
		// Token: 0x040022A2 RID: 8866
		None,
		// Token: 0x040022A3 RID: 8867
		Left,
		// Token: 0x040022A4 RID: 8868
		Right,
		// Token: 0x040022A5 RID: 8869
		Up,
		// Token: 0x040022A6 RID: 8870
		Down,
		// Token: 0x040022A7 RID: 8871
		Hold
	}
}
