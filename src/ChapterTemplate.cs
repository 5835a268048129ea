/*
 * Holds inspector-set references to one chapter's strike image, number label and mission element
 * layout.
 */
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChapterTemplate : MonoBehaviour {
	public RectTransform ChapterStrikeImage;

	public TextMeshProUGUI ChapterNumberText;

	public RectTransform MissionElementsLayout;

	private void OnEnable() { }
	private void Start() { }
	public void ReCalcYourself() { }
}
