/*
 * Moves the active camera to a given world position, and does nothing when there is no active
 * camera.
 */
using UnityEngine;

public class GridSurface : ControlSurface
{
	public void ChangeCameraTo(float x, float y, float z)
	{
		if (MainBase.ActiveCamera != null)
			MainBase.ActiveCamera.transform.position = new Vector3(x, y, z);
	}
}
