/*
 * Unity component for a popup dialog with a title, a message and two buttons, in a default layout
 * or one that shows the app icon. One delegate type taking a Response is used both for Create's
 * closedCallback parameter and for the static onDialogPopupComplete event.
 */
using UnityEngine;

public class NativePopup : MonoBehaviour
{

public enum Layout
{
    Default,
    CustomWithAppIcon
}

public enum Response
{
    deny,
    accepted,
    INVALID
}

public delegate void OnNativePopupClosed(Response response);
public static event OnNativePopupClosed onDialogPopupComplete;
public static NativePopup Create(Layout layout, string title, string msg, string yesButtonText, string noButtonText, OnNativePopupClosed closedCallback)
{
	return null;
}

public void NativePopupClosed(string arg)
{
}

void Start()
{
}

public void CloseDialog()
{
}

private void ShowDialog(string title, string msg, string yesButtonText, string noButtonText)
{
}

private void ShowDialogWithAppIcon(string title, string msg, string yesButtonText, string noButtonText)
{
}

}
