/*
 * Popup panel with two RectTransform references named after the non-None PopupType values and a
 * text label named TicketCount; its overrides have empty bodies.
 */
using Prirarix.Base;
using TMPro;
using UnityEngine;

public class UICanvas_MiscPopup : GUIPanel
{
	public RectTransform OutOfRaceTickets;

	public RectTransform OutOfEnergy;

	public TextMeshProUGUI TicketCount;

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
	}

	public override void show()
	{
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void animatorEventFinished()
	{
	}

	protected override void closing()
	{
	}

	protected override void destroyed()
	{
	}

	public UICanvas_MiscPopup()
	{
	}

	/// <summary>
	/// None is the zero value, so an unset PopupType field reads None.
	/// </summary>
	public enum PopupType
	{
		None,
		OutOfRaceTickets,
		OutOfEnergy
	}
}
