/*
 * Tutorial panel deriving from GUIPanel whose static GetArgs takes a save flag, jagged arrays of
 * target transforms, a count of allowed open panels and two bool switches, matching private fields
 * of the same names; its overrides and handlers have empty bodies.
 */
using Cinemachine;
using Prirarix;
using Prirarix.Base;
using Prirarix.Input;
using Prirarix.UserDataHandling;
using Structs;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UICanvas_MenuTutorial : GUIPanel
{
	public static object[] GetArgs(IntValueFlag tutorialSaveValue, Transform[][] targetTransforms, int allowedPanelsOpen, bool cutoutOnly, bool forceFullParent)
	{
		return null;
	}

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
	}

	public override void show()
	{
	}

	protected void Update()
	{
	}

	protected override void closing()
	{
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
	}

	protected override void destroyed()
	{
	}

	protected override void animatorEventFinished()
	{
	}

	private void CreateTutorialElements()
	{
	}

	public void TutorialClicked(string arg)
	{
	}

	public UICanvas_MenuTutorial()
	{
	}

	public RectTransform parentForTutorialElements;

	public RectTransform DarkeningImage;

	private IntValueFlag tutorialSaveValue;

	/// <summary>
	/// Jagged array: each inner array of transforms can have its own length.
	/// </summary>
	private Transform[][] targetTransforms;

	private int allowedPanelsOpen;

	private bool cutoutOnly;

	private bool forceFullParent;

	private Transform[] tutorialElements;

	/// <summary>
	/// Elements are TargetInput structs, so changing one means assigning through the index rather
	/// than editing a copy.
	/// </summary>
	private UICanvas_MenuTutorial.TargetInput[] targetInputIDs;

	/// <summary>
	/// Value-type pair of an ID and a string argument; the constructor sets both, and copies of it
	/// are independent.
	/// </summary>
	private struct TargetInput
	{
		public TargetInput(ID id, string arg)
		{
			this.id = id;
			this.arg = arg;
		}

		public ID id;

		public string arg;
	}
}
