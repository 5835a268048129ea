using UnityEngine;
using UnityEngine.UI;

public class LanguageSelect : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void LanguageSelected(string arg)
	{
	}

	private void SetSelection()
	{
	}

	/// <summary>
	/// The holder, template and the two sprites are assigned in the Inspector.
	/// </summary>
	public RectTransform SelectButtonsHolder;

	public RectTransform SelectButtonTempalte;

	public Sprite SelectedImage;

	public Sprite UnselectedImage;
}
