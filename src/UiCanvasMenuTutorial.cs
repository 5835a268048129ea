using UnityEngine;

// The tutorial canvas created for a menu tutorial.
public class UiCanvasMenuTutorial : UiCanvas_Tutorial
{
	// The canvas that holds the menu panels.
	public static Canvas GetCanvas()
	{
		return GUIManager.instance.GetComponentInParent<Canvas>();
	}
}
