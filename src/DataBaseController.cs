using System.Collections;
using UnityEngine;

public class DataBaseController
{
	public static readonly DataBaseController Instance = new DataBaseController();

	public int isAttPopAlreadyShown = PlayerPrefs.GetInt("isAttPopAlreadyShown", 0);

	public IEnumerator AskingForIOSMobileTrackingPermissionRoutine()
	{
		// The tracking prompt exists on iOS only; elsewhere it counts as answered.
		if (Application.platform != RuntimePlatform.IPhonePlayer)
		{
			isAttPopAlreadyShown = 1;
			PlayerPrefs.SetInt("isAttPopAlreadyShown", 1);
		}
		yield break;
	}
}
