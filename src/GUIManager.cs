// GUIManager: the name under which the panel manager GUIPanels is reached.
public static class GUIManager
{
	public static GUIPanels instance
	{
		get { return GUIPanels.instance; }
	}
}
