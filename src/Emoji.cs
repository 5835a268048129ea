/*
 * Holds an emoji's image and text label for SetupEmoji to fill.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Emoji : MonoBehaviour
{
	public Image EmojiImage;

	public TextMeshProUGUI EmojiText;

	public void SetupEmoji(ResLoad.Images emoji, string emojiText = "") { }
}
