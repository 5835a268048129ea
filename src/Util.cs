/*
 * Creates a sprite over a new texture of the given size and filter mode, pivoted at its centre.
 */
using UnityEngine;

public static class Util
{
	public static Sprite CreateSprite(int width, int height, FilterMode filterMode)
	{
		Texture2D texture = new Texture2D(width, height);
		texture.filterMode = filterMode;
		return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
	}
}
