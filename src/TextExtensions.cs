/*
 * Wraps strings in colour and style tags and scales a colour's alpha.
 */
using UnityEngine;

// Rich-text helpers for TextMeshPro labels.
public static class TextExtensions
{
	public static string AddColor(this string text, Color color)
	{
		Color32 c = color;
		// Example: opaque red becomes <color=#FF0000FF>text</color>, each channel as two hex
		// digits.
		return string.Format("<color=#{0:X2}{1:X2}{2:X2}{3:X2}>{4}</color>", c.r, c.g, c.b, c.a, text);
	}

	public static string Localize(this string text, Loc.Tags style)
	{
		return "<style=\"" + style + "\">" + text + "</style>";
	}

	public static Color MultiplyAlpha(this Color color, float factor)
	{
		return new Color(color.r, color.g, color.b, color.a * factor);
	}
}
