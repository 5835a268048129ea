/*
 * Starts the tracking-permission coroutine on Main's instance while the database still records the
 * prompt as not shown.
 */
using UnityEngine;

public static class ConsentManager
{
	public static void VerifyATTStatus()
	{
		if (DataBaseController.Instance.isAttPopAlreadyShown == 0)
			Main.instance.StartCoroutine(DataBaseController.Instance.AskingForIOSMobileTrackingPermissionRoutine());
	}
}
