/*
 * Holds tutorial configuration as a Unity ScriptableObject asset that is edited in the Inspector
 * and stored with the project. Nested serializable structs describe per-step tutorial states,
 * keyed by tutorial id, step id and a GLOBALTYPE trigger. Menu tutorials tie together a saved
 * flag, a GUIPANEL, target lists and swipe settings.
 */
using System;
using System.Collections.Generic;
using Prirarix;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using UnityEngine;

[Serializable]
public class TutorialAsset : ScriptableObject
{
	[Serializable]
	public struct TutorialState
	{
		public int tutorialId;
		public int stepId;
		public bool tutorialEnd;
		public GLOBALTYPE triggerType;
		/// <summary>
		/// Unity skips this field when it serializes the asset, so the count is not stored and
		/// starts at zero whenever the asset is loaded.
		/// </summary>
		[NonSerialized]
		public int triggerCount;
		public int requiredCount;
	}
	[Serializable]
	public struct MenuTutorial
	{
		/// <summary>
		/// Header attributes only add captions in the Inspector and do not change the stored data.
		/// </summary>
		[Header("Save Tutorial Cleared --------")]
		public IntValueFlag tutorialSaveValue;
		[Header("GUIPANEL if tutorial satisfied --------")]
		public GUIPANEL neededPanel;
		public string methodToFetchTargets;
		[Header("cutout mode separated target check if >1 --------")]
		public int otherActivePanelsCount;
		public bool cutoutOnly;
		public bool forceFullParent;
		public ViewPortUI.ContainerType containerType;
		public TutorialTrigger triggerType;
		public bool triggerBool;
		public ViewPortUI.ViewPortScreens triggerEnum;
		public List<string> labels;
		public List<TutorialTarget> targetEnums;
		public Enums.SWIPETYPE waitForSwipe;
		public float sspankRotation;
		public float swipeRotation;
		public Vector3 swipeOffset;

		public enum TutorialTrigger
		{
			Enum,
			Page,
			Event,
		}
	}
	[Serializable]
	public struct Tutorial
	{
		public string name;
	}

	public Tutorial[] tutorials;
	public GameObject menuTutorialPrefab;

	public TutorialState[] tutorialStates;
	public MenuTutorial[] menuTutorials;
	public void Init()
	{
	}
	public void IncreaseTutorialCount(int tutorialId, GLOBALTYPE triggerType)
	{
	}
	public int TutorialDoneCount(int tutorialId, GLOBALTYPE triggerType)
	{
		return default(int);
	}
	public TutorialState FindTutorial(int tutorialId, GLOBALTYPE triggerType)
	{
		return default(TutorialState);
	}
}
