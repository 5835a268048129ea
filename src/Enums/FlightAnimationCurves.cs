namespace Enums
{
	// Token: 0x020003BE RID: 958
	public enum FlightAnimationCurves
	{
		// Token: 0x040022ED RID: 8941
		Random,
		// Token: 0x040022EE RID: 8942
		CollectableFlyStraight,
		// Token: 0x040022EF RID: 8943
		NearMissAppearAndFloat,
		// Token: 0x040022F0 RID: 8944
		COUNT
	}
}
