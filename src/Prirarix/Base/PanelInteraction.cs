/*
 * Options for whether a panel hides other panels or switches to screen space.
 */
using Prirarix.Input;
using UnityEngine;

namespace Prirarix.Base
{
	public enum PanelInteraction
	{
		None,
		HideOthersWhileVisible,
		HideOthersAndSwitchToScreenSpace,
		SwitchToScreenSpace,
	}
}
