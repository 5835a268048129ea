/*
 * Sets the anchor of a TextMesh on this object, doing nothing if it has none.
 */
using UnityEngine;

public class TextAnchorSetter : MonoBehaviour
{
	public void SetTextMeshAnchor(TextAnchor anchor)
	{
		TextMesh textMesh = GetComponent<TextMesh>();
		if (textMesh != null)
			textMesh.anchor = anchor;
	}
}
