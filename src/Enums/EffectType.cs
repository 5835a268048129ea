namespace Enums
{
	// Token: 0x0200038B RID: 907
	public enum EffectType : byte
	{
		// Token: 0x04001F3B RID: 7995
		None,
		// Token: 0x04001F3C RID: 7996
		ParticleEffect,
		// Token: 0x04001F3D RID: 7997
		Animation,
		// Token: 0x04001F3E RID: 7998
		ParticleEffectAndAnimation,
		// Token: 0x04001F3F RID: 7999
		AnimationAndParticleEffect,
		// Token: 0x04001F40 RID: 8000
		AnimationParticleAnimation,
		// Token: 0x04001F41 RID: 8001
		AnimationIdle,
		// Token: 0x04001F42 RID: 8002
		AnimationIdleAndReact,
		// Token: 0x04001F43 RID: 8003
		AnimationIdleAndParticleEffect,
		// Token: 0x04001F44 RID: 8004
		AnimationAndInteractAnimation,
		// Token: 0x04001F45 RID: 8005
		InteractAnimation,
		// Token: 0x04001F46 RID: 8006
		BreakMarkedGameObject
	}
}
