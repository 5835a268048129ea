/*
 * Flattens an I2 Localization language source into one array of texts for the chosen language, one
 * text per term, in term order.
 */
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

public class LocalResourceManager
{
	public static readonly LocalResourceManager Instance = new LocalResourceManager();

	public string[] translations = new string[0];

	public void LoadTranslations(LanguageData language, LanguageSourceData source)
	{
		int index = source.mLanguages.IndexOf(language);
		List<string> texts = new List<string>();
		foreach (TermData term in source.mTerms)
			texts.Add(index >= 0 && index < term.Languages.Length ? term.Languages[index] : "");
		translations = texts.ToArray();
		Debug.Log("Translations loaded: " + language.Code + " (" + translations.Length + " terms)");
	}

	// These load nothing for the language: its texts come from LoadTranslations.
	public void LoadInitialResources(string languageCode)
	{
	}

	public void LoadPermanentFonts(string languageCode)
	{
	}
}
