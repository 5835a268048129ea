using UnityEngine;

// A modal confirmed by a tap, or by holding the press for GameConstants.HoldConfirmDelayInSeconds.
public static class ModalSwiper
{
	public static bool isFocused;
	public static bool confirmed;
	private static float holdBeganAt = -1f;

	public static void ConfirmModalBegin()
	{
		if (isFocused)
		{
			confirmed = true;
		}
	}

	public static void HoldConfirmModalBegin()
	{
		if (isFocused && holdBeganAt < 0f)
		{
			holdBeganAt = Time.time;
		}
	}

	public static void ConfirmModalupdate()
	{
		if (holdBeganAt >= 0f && Time.time - holdBeganAt >= GameConstants.HoldConfirmDelayInSeconds)
		{
			confirmed = true;
		}
		holdBeganAt = -1f;
	}
}
