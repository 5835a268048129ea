namespace Enums {
	// Token: 0x020003BF RID: 959
	public enum RewardQueueItemType : byte {
		// Token: 0x040022F2 RID: 8946
		None,
		// Token: 0x040022F3 RID: 8947
		OldRewardQueueItem,
		// Token: 0x040022F4 RID: 8948
		NearMissPoints,
		// Token: 0x040022F5 RID: 8949
		StuntPoints,
		// Token: 0x040022F6 RID: 8950
		Stars,
		// Token: 0x040022F7 RID: 8951
		StuntFailed,
		// Token: 0x040022F8 RID: 8952
		Multiplayer_Qualified,
		// Token: 0x040022F9 RID: 8953
		Multiplayer_LapDone
	}
}
