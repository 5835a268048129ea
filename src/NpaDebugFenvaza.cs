// The model preview's debug texts: the shown model's name, date and extra text, and its triangle and vertex counts.
public static class NpaDebugFenvaza
{
	public static void ActuallyUpdateDebugText(ModelPreviewSceneController.PrefabInfo info)
	{
		ModelPreviewSceneController preview = ModelPreviewSceneController.Instance;
		preview.UiText1.text = info.Name + "\n" + info.ModifiedDate + "\n" + info.ExtraText;
		preview.UiText2.text = "Tris: " + info.CountTris + "  Verts: " + info.CountVerts;
	}
}
