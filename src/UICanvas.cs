/*
 * Holds references for one canvas: its panel, the fly-target rects for currency, power, energy and
 * mission items, and the debug and FPS widgets.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICanvas : MonoBehaviour
{
	// Fields
	public RectTransform CanvasPanel;
	public RectTransform FlyTarget_Currency;
	public RectTransform FlyTarget_Power;
	public RectTransform FlyTarget_Energy;
	public RectTransform FlyTarget_MissionItem;
	public GameObject DebugUI;
	public TMP_Text DebugBlock;
	public TMP_Text FPSText;
	public Button CleanBtn;

	// Properties
	public int flippingImage { get; private set; }

	private void Start()
	{
	}
}
