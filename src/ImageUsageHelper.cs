/*
 * Swaps the sprite of the Image component on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageUsageHelper : MonoBehaviour
{
	public void SetImageButton(Sprite sprite)
	{
		GetComponent<Image>().sprite = sprite;
	}
}
