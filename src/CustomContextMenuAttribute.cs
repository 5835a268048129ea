using UnityEngine;

public class CustomContextMenuAttribute : PropertyAttribute
{
	/// <summary>
	/// Stores a method name as text, so renaming that method won't update this value.
	/// </summary>
	public string customMethod;
}
