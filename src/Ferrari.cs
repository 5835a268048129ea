/*
 * Scene singleton that shows or hides a waiting animation; calls do nothing while there is no
 * instance or no animation object.
 */
using UnityEngine;

public class Ferrari : MonoBehaviour
{
	public static Ferrari instance;

	public GameObject waitingAnimation;

	private void Awake()
	{
		instance = this;
	}

	public static void ShowWaitingAnimation(float seconds, bool show)
	{
		if (instance == null || instance.waitingAnimation == null)
			return;
		instance.waitingAnimation.SetActive(show);
		if (show)
			instance.Invoke("HideWaitingAnimation", seconds);
	}

	private void HideWaitingAnimation()
	{
		waitingAnimation.SetActive(false);
	}
}
