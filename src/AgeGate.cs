using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Clicks reach OnPointerClick only through an EventSystem and a raycast-target graphic on this
/// object.
/// </summary>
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

    /// <summary>
    /// Only this class can set viewType.
    /// </summary>
    public ViewType viewType { get; private set; }

	private void Awake()
	{
	}

	public void OnDestroy()
	{
	}

	private void ResizeToSafeArea(RectTransform rectTransform, bool onlyMaxY = true)
	{
	}

	public void Show(ViewType viewType)
	{
	}


	private void AgeSliderValueChanged()
	{
	}

	public void PlayClicked()
	{
	}

	public void AcceptClicked()
	{
	}

	public void DenyClicked()
	{
	}

	private string getAgeReasoningTextWithLinks()
	{
		return null;
	} 
	
	private string getUserDataReasoningTextWithLinks()
	{
		return null;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
	}


	/// <summary>
	/// The implicit values are Age = 0 and UserData = 1, so reordering the members changes any
	/// stored integer.
	/// </summary>
	public enum ViewType
	{
		Age,
		UserData,
	}

}
