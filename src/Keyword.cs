/// <summary>
/// Scene names that the game flow loads by name.
/// </summary>
public static class Keyword
{
	public const string LOADING_SCREEN_SCENE = "LoadingScreenScene";
	public const string MENU_SCENE = "InitScene";
	public const string RUN_SCENE = "1.RUN";
}
