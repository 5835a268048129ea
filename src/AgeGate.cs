/*
 * Runs a two-step consent screen. The slider records an age and turns the Play button green, and
 * Play swaps the age panel for the user-data panel. Accept or Deny then writes both consent flags
 * and the age, and hands control to Main. The slider listener sets sliderMoved and setAge, which
 * PlayClicked and Answer read later.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Prirarix.UserDataHandling;

public class AgeGate : MonoBehaviour, IPointerClickHandler
{
	public RectTransform ResizableContent;
	public TextMeshProUGUI bubbleText;
	public TextMeshProUGUI monitorText;

	public RectTransform AgeGateView;
	public RectTransform UserDataView;

	public Slider ageSlider;

	public TextMeshProUGUI ageText;
	public TextMeshProUGUI ageReasoningText;
	public TextMeshProUGUI userDataReasoningText;
	public TextMeshProUGUI denyText;
	public Image PlayButton;

	public Sprite GreenButtonSprite;
	public Material FontFallBackMat;

	private bool sliderMoved;
	private int setAge;

	private int origDragThreshold;

    public ViewType viewType { get; private set; }

	private void Awake()
	{
		// The lambda drops the value it is passed, so the handler rereads ageSlider.value itself.
		ageSlider.onValueChanged.AddListener(value => AgeSliderValueChanged());
	}

	public void OnDestroy()
	{
	}

	private void ResizeToSafeArea(RectTransform rectTransform, bool onlyMaxY = true)
	{
	}

	// The age view first; Play leads to the user data view, whose answer closes the gate.
	public void Show(ViewType viewType)
	{
		this.viewType = viewType;
		// Both panels compare against the same viewType, so only one of them is active at a time.
		AgeGateView.gameObject.SetActive(viewType == ViewType.Age);
		UserDataView.gameObject.SetActive(viewType == ViewType.UserData);
		if (viewType == ViewType.Age)
		{
			bubbleText.text = LocManager.GetText("txt_please_select_your_age");
			ageReasoningText.text = getAgeReasoningTextWithLinks();
		}
		else
		{
			bubbleText.text = LocManager.GetText("txt_improve_your_experience");
			monitorText.text = LocManager.GetText("txt_personalized_ads");
			userDataReasoningText.text = getUserDataReasoningTextWithLinks();
			denyText.text = LocManager.GetText("txt_deny");
		}
	}


	private void AgeSliderValueChanged()
	{
		sliderMoved = true;
		// The cast truncates toward zero, so a slider value of 17.8 gives 17.
		setAge = (int)ageSlider.value;
		ageText.text = setAge.ToString();
		// Nothing here switches the sprite back, so the button stays green after the first move.
		PlayButton.sprite = GreenButtonSprite;
	}

	// Play counts only once an age is picked on the slider.
	public void PlayClicked()
	{
		if (!sliderMoved)
			return;
		Show(ViewType.UserData);
	}

	public void AcceptClicked()
	{
		Answer(true);
	}

	public void DenyClicked()
	{
		Answer(false);
	}

	// The answer is kept with the age, so the next start does not ask again.
	private void Answer(bool consentGiven)
	{
		UserData userData = PlayerDataManager.GetOrCreateInstance.userData;
		// One choice sets both the ads flag and the analytics flag; there is no separate answer
		// for each.
		userData.setIntFlag(IntValueFlag.ConsentGiven_PersonalizedAds, consentGiven);
		userData.setIntFlag(IntValueFlag.ConsentGiven_Analytics, consentGiven);
		// setAge stays 0 if the slider never fired.
		IntValueController.SetValue(IntValues.UserAge, setAge);
		Main.instance.CloseConsentScreen();
	}

	private string getAgeReasoningTextWithLinks()
	{
		// The localized string is returned as is, with no further processing.
		return LocManager.GetText("txt_age_gate_txt");
	} 
	
	private string getUserDataReasoningTextWithLinks()
	{
		return LocManager.GetText("txt_user_data_txt");
	}

	public void OnPointerClick(PointerEventData eventData)
	{
	}


	/// <summary>
	/// Show turns on the age panel for Age, and the else branch covers every other value.
	/// </summary>
	public enum ViewType
	{
		Age,
		UserData,
	}

}
