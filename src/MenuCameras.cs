using Cinemachine;
using UnityEngine;

// Token: 0x020001C3 RID: 451
public class MenuCameras : MonoBehaviour
{
	// Token: 0x04000E33 RID: 3635
	public Transform menuCameraDolly;

	// Token: 0x04000E34 RID: 3636
	public CinemachineVirtualCamera MainMenuCamera;

	// Token: 0x04000E35 RID: 3637
	public CinemachineVirtualCamera MenuCharacterCamera;

	// Token: 0x04000E36 RID: 3638
	public CinemachineVirtualCamera MenuMissionCompleteCamera;

	// Token: 0x04000E37 RID: 3639
	public CinemachineVirtualCamera MetaSurface;

	// Token: 0x04000E38 RID: 3640
	public CinemachineVirtualCamera MetaBasement;

	// Token: 0x04000E39 RID: 3641
	public CinemachineVirtualCamera MetaGenerator;
}
