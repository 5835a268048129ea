namespace Prirarix.Base {
	// Token: 0x0200050E RID: 1294
	public enum AnimatorEnum : byte {
		// Token: 0x04002E6D RID: 11885
		None,
		// Token: 0x04002E6E RID: 11886
		AttackFinished,
		// Token: 0x04002E6F RID: 11887
		AttackApplyDamage,
		// Token: 0x04002E70 RID: 11888
		AttackShootProjectile
	}
}
