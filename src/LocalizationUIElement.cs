/*
 * Shows localized text for a Loc.ID on whichever Unity text components share its GameObject:
 * legacy Text, TextMesh, TextMeshProUGUI or TextMeshPro. Awake caches those components and sets
 * currentLang to -1, a value no language index matches, so the first refresh writes text. Start
 * and OnEnable call refresh, which looks up the id through LocManager only when the current
 * language differs from the one last applied or when force is set. The text setter stores the
 * string and pushes it to each cached component that exists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LocalizationUIElement : MonoBehaviour
{
	public enum Alignment
	{
		MiddleCenter,
		MiddleLeft,
		MiddleRight,
	};

	public enum TEXT_COMPONENT_TYPE
	{
		NONE,
		TEXT,
		TEXTMESH,
		TEXTMESHPROUI,
		TEXTMESHPRO,
	};

	private void Awake()
	{
		textComponent = GetComponent<Text>();
		textMeshComponent = GetComponent<TextMesh>();
		textMeshProUIComponent = GetComponent<TextMeshProUGUI>();
		textMeshProComponent = GetComponent<TextMeshPro>();
		currentLang = -1;
	}

	private void Start()
	{
		// Unity runs OnEnable before Start, so this call usually finds the language already
		// applied and does nothing, unless LocManager was missing during OnEnable.
		refresh();
	}

	// A language changed while the element was hidden is picked up when it shows again.
	private void OnEnable()
	{
		refresh(false);
	}

	public void refresh()
	{
		refresh(false);
	}

	// Sets the text of id in the current language; numbers and unset ids keep their text.
	public void refresh(bool force)
	{
		// Returning here leaves currentLang unchanged, so a later call still treats the language
		// as unapplied.
		if (LocManager.Instance == null || isANumber || id == Loc.ID.loc_none)
		{
			return;
		}
		int lang = (int)LocManager.Instance.CurrentLang;
		// Example: currentLang 2 with CurrentLang 2 skips the lookup; a switch to 3 fetches the
		// new string and records 3.
		if (force || lang != currentLang)
		{
			currentLang = lang;
			// The enum member name of id is the lookup key.
			SetText(LocManager.GetText(id.ToString()));
		}
	}

    public void SetText(string text)
    {
        this.text = text;
    }

	public string text
	{
		get
		{
			return textString;
		}

		set
		{
			textString = value;
			if (textComponent != null) textComponent.text = value;
			if (textMeshComponent != null) textMeshComponent.text = value;
			if (textMeshProUIComponent != null) textMeshProUIComponent.text = value;
			if (textMeshProComponent != null) textMeshProComponent.text = value;
		}
	}

	public float fontSize
	{
		get
		{
			return default;
		}

		set
		{
		}
	}

	public TextAlignmentOptions alignment
	{
		get
		{
			return default;
		}

		set
		{
		}
	}

	public Loc.ID id;

	/// <summary>
	/// Public, so code outside this class can reset it to -1 to force the next refresh.
	/// </summary>
	public int currentLang;

	public bool isANumber;

	private Text textComponent;

	private TextMesh textMeshComponent;

	private TextMeshProUGUI textMeshProUIComponent;

	private TextMeshPro textMeshProComponent;

	[NonSerialized]
	public Font font;

	[NonSerialized]
	public string textString;

	[NonSerialized]
	public float textSize;

	[NonSerialized]
	public Color fontColor;

	[NonSerialized]
	public bool autoSize;

	[NonSerialized]
	public float fontMinSize;

	[NonSerialized]
	public float fontMaxSize;

	[NonSerialized]
	public TextAnchor aligmentAnchor;

	[NonSerialized]
	public float outlineWidth;

	[NonSerialized]
	public Color outlineColor;

	[NonSerialized]
	public Material fontMaterial;

	[NonSerialized]
	public int renderQueue;
}
