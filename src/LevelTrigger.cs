using Prirarix.Base;
using UnityEngine;

// Token: 0x020001BF RID: 447
public class LevelTrigger : MonoBehaviour
{
	// Token: 0x04000E14 RID: 3604
	public GLOBALTYPE GlobalType;

	// Token: 0x04000E15 RID: 3605
	public int CustomValue;

	// Token: 0x04000E16 RID: 3606
	public Enums.Site TargetSite;

	// Token: 0x04000E17 RID: 3607
	public Enums.GameMode TargetGameMode;

	// Token: 0x04000E18 RID: 3608
	public Animator ActivatorAnimator;

	// Token: 0x04000E19 RID: 3609
	public Transform ActivatorBone;

	// Token: 0x04000E1A RID: 3610
	public GameObject ActivatorEffect1;

	// Token: 0x04000E1B RID: 3611
	public ResLoad.EffectPrefabs effectType;

	// Token: 0x04000E1C RID: 3612
	public bool sliceBuilderIgnore;
}
