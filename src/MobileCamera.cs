using UnityEngine;

// A touch-driven camera: its state, a cooldown before it may move again, and zoom.
public class MobileCamera : MonoBehaviour
{
	public enum CAMERASTATE
	{
		DEFAULT,
		WALL,
	}

	public CAMERASTATE currentCameraState;
	public float cooldownTimer;
	public float minFieldOfView = 30f;
	public float maxFieldOfView = 70f;

	private void Update()
	{
		if (cooldownTimer > 0f)
		{
			cooldownTimer -= Time.deltaTime;
		}
	}

	public void resetCooldownTimer()
	{
		cooldownTimer = 0f;
	}

	public void setCooldownTimer(float seconds)
	{
		cooldownTimer = seconds;
	}

	public void ZoomCamera(float zoom)
	{
		Camera camera = GetComponent<Camera>();
		camera.fieldOfView = Mathf.Clamp(camera.fieldOfView - zoom, minFieldOfView, maxFieldOfView);
	}
}
