using UnityEngine;
using UnityEngine.UI;

public class LanguageSelect : MonoBehaviour
{
	private void Awake()
	{
		Settings.instance.populateLangMenu();
	}

	// One button per language of the menu, made from the template; its InputListener passes its index.
	private void Start()
	{
		for (int i = 0; i < Settings.instance.langMenu.Count; i++)
		{
			RectTransform button = Instantiate(SelectButtonTempalte, SelectButtonsHolder);
			button.name = "Language_" + Settings.instance.langMenu[i];
			button.GetComponent<InputListener>().SetArg1(i.ToString());
			button.GetComponentInChildren<TMPro.TMP_Text>(true).text = Settings.instance.langMenu[i];
			button.gameObject.SetActive(true);
		}
		SetSelection();
	}

	public void LanguageSelected(string arg)
	{
		Settings.instance.langIndexChanged(int.Parse(arg));
		SetSelection();
	}

	// The active language's button (LANGCODE order from EN) shows the selected image, the others the unselected one.
	private void SetSelection()
	{
		int active = (int)LocManager.Instance.CurrentLang - 1;
		foreach (InputListener button in SelectButtonsHolder.GetComponentsInChildren<InputListener>())
		{
			button.GetComponent<Image>().sprite = button.arg1 == active.ToString() ? SelectedImage : UnselectedImage;
		}
	}

	/// <summary>
	/// The holder, template and the two sprites are assigned in the Inspector.
	/// </summary>
	public RectTransform SelectButtonsHolder;

	public RectTransform SelectButtonTempalte;

	public Sprite SelectedImage;

	public Sprite UnselectedImage;
}
