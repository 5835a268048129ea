/// <summary>
/// Sets the language from player preferences when none is set yet, or when it changed.
/// </summary>
public static class InitLanguageVariables
{
	public static void InitLanguage(bool languageChanged)
	{
		if (string.IsNullOrEmpty(Localization.language) || languageChanged)
			Localization.language = PlayerPreferences.Instance.Language;
	}
}
