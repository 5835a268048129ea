using System;

namespace Enums
{
	// Token: 0x020003C0 RID: 960
	[Flags]
	public enum LaneObjectFlags
	{
		// Token: 0x040022FB RID: 8955
		None = 0,
		// Token: 0x040022FC RID: 8956
		MultipleShadows = 2,
		// Token: 0x040022FD RID: 8957
		AllowDefaultSizeCollider = 4,
		// Token: 0x040022FE RID: 8958
		AllowSmallCollider = 8,
		// Token: 0x040022FF RID: 8959
		AllowColliderVsMeshVolumeDifference = 16,
		// Token: 0x04002300 RID: 8960
		NoCollider = 32,
		// Token: 0x04002301 RID: 8961
		IgnoreWrongWidth = 64,
		// Token: 0x04002302 RID: 8962
		IgnoreWrongHeight = 128,
		// Token: 0x04002303 RID: 8963
		AllowDisabledCollider = 256,
		// Token: 0x04002304 RID: 8964
		NoAutomaticShadow = 512,
		// Token: 0x04002305 RID: 8965
		IgnoreColliderBottomMismatch = 1024,
		// Token: 0x04002306 RID: 8966
		AllowMultipleRampColliders = 2048,
		// Token: 0x04002307 RID: 8967
		IgnoreBadRampColliderPivot = 4096,
		// Token: 0x04002308 RID: 8968
		AllowedRotatedColliderUnderMyColliderHolder = 8192,
		// Token: 0x04002309 RID: 8969
		CheckMovingSideCollision = 16384,
		// Token: 0x0400230A RID: 8970
		IgnoreColliderNotCentered = 32768,
		// Token: 0x0400230B RID: 8971
		MultiplayerAnimationNotCycleBased = 65536,
		// Token: 0x0400230C RID: 8972
		IgnoreCollisionHeightCheck = 131072,
		// Token: 0x0400230D RID: 8973
		AllowVeryShallowRamp = 262144,
		// Token: 0x0400230E RID: 8974
		DisableBatching = 524288,
		// Token: 0x0400230F RID: 8975
		Dummy = 1073741824
	}
}
