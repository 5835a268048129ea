/// <summary>
/// Holds the current language code and looks up texts through LocManager: time-unit abbreviations
/// by fixed keys, and any other text by key.
/// </summary>
public class Localization
{
	public static string language;
	public static Localization instance = new Localization();

	public string mm { get { return LocManager.GetText("txt_mm"); } }
	public string ss { get { return LocManager.GetText("txt_ss"); } }
	public string h { get { return LocManager.GetText("txt_h"); } }
	public string d { get { return LocManager.GetText("txt_d"); } }

	public string getString(string key, params object[] args)
	{
		return LocManager.GetText(key);
	}
}
