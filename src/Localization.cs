public class Localization
{
	public static string language;
	public static Localization instance = new Localization();

	public string mm { get { return LocManager.GetText("txt_mm"); } }
	public string ss { get { return LocManager.GetText("txt_ss"); } }
	public string h { get { return LocManager.GetText("txt_h"); } }
	public string d { get { return LocManager.GetText("txt_d"); } }

	public string GetText(string key)
	{
		return LocManager.GetText(key);
	}

	public string GetDynamicText(string key, params object[] args)
	{
		return string.Format(LocManager.GetText(key), args);
	}

	public string getString(string key, params object[] args)
	{
		return LocManager.GetText(key);
	}
}
