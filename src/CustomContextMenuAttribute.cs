using UnityEngine;

public class CustomContextMenuAttribute : PropertyAttribute
{
	/// <summary>
	/// Stores a method name as text, so renaming that method won't update this value.
	/// </summary>
	public string customMethod;

	public string menuItem;

	public CustomContextMenuAttribute(string menuItem, string customMethod)
	{
		this.menuItem = menuItem;
		this.customMethod = customMethod;
	}

	// Editor window size and mode are taken but not kept: only the menu item is stored.
	public CustomContextMenuAttribute(string menuItem, int width, int height, int mode)
	{
		this.menuItem = menuItem;
	}
}
