/*
 * Component that references a panel camera and keeps its position in a private field.
 */
using UnityEngine;

public class UIBackground : MonoBehaviour
{
	// Fields
	public Transform PanelCamera;
	private Vector3 panelCameraPos;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void ChangeToScreenSpaceCamera()
	{
	}

	public void ChangeToOverlayCamera()
	{
	}
}
