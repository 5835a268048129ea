using System;
using UnityEngine;

// One popup at a time: a title, a text and a button whose press calls back with the button index.
public static class GenericPopup
{
	public static Loc.ID title;
	public static Loc.ID text;
	public static Loc.ID button;
	public static Action<int> onButton;
	public static bool isOpen;

	public static void TrophyRewardPopUp(Loc.ID titleId, Loc.ID textId, Loc.ID buttonId, Action<int> onButtonPressed)
	{
		title = titleId;
		text = textId;
		button = buttonId;
		onButton = onButtonPressed;
		isOpen = true;
		Debug.Log("Popup: " + LocManager.GetText(titleId.ToString()) + " / " + LocManager.GetText(textId.ToString()));
	}

	public static void ClosePopup()
	{
		isOpen = false;
		onButton = null;
	}
}
