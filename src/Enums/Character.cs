namespace Enums
{
	// Token: 0x02000393 RID: 915
	public enum Character : byte
	{
		// Token: 0x04001F8D RID: 8077
		None,
		// Token: 0x04001F8E RID: 8078
		OmNom,
		// Token: 0x04001F8F RID: 8079
		OmNelle,
		// Token: 0x04001F90 RID: 8080
		RoboKid_unused,
		// Token: 0x04001F91 RID: 8081
		TechnoKid_unused,
		// Token: 0x04001F92 RID: 8082
		SpaceCowGirl_unused,
		// Token: 0x04001F93 RID: 8083
		SwordKid_unused,
		// Token: 0x04001F94 RID: 8084
		OmNom_Cape,
		// Token: 0x04001F95 RID: 8085
		OmNom_GasMask,
		// Token: 0x04001F96 RID: 8086
		OmNom_Sunglasses,
		// Token: 0x04001F97 RID: 8087
		OmNom_LightHelmet,
		// Token: 0x04001F98 RID: 8088
		OmNom_Crown,
		// Token: 0x04001F99 RID: 8089
		Lick_unused,
		// Token: 0x04001F9A RID: 8090
		Boo_unused,
		// Token: 0x04001F9B RID: 8091
		OmNom_Classic,
		// Token: 0x04001F9C RID: 8092
		OmNom_Aeon_Visor,
		// Token: 0x04001F9D RID: 8093
		OmNom_Crawler,
		// Token: 0x04001F9E RID: 8094
		OmNom_Ndroid,
		// Token: 0x04001F9F RID: 8095
		OmNom_NomOfSteel,
		// Token: 0x04001FA0 RID: 8096
		OmNom_Fire,
		// Token: 0x04001FA1 RID: 8097
		OmNom_Earth,
		// Token: 0x04001FA2 RID: 8098
		OmNom_Ice,
		// Token: 0x04001FA3 RID: 8099
		OmNom_Wind,
		// Token: 0x04001FA4 RID: 8100
		OmNom_X,
		// Token: 0x04001FA5 RID: 8101
		CustomNom,
		// Token: 0x04001FA6 RID: 8102
		COUNT
	}
}
