/*
 * Clicks a UI element found by its InputListener tags, polling each frame. A pooled
 * WaitSkillActivation serves only as the timeout timer. When no element matches before
 * TimeoutSeconds of unscaled time, the group is ended instead of continuing.
 */
namespace Prirarix.Skills
{
	using Prirarix.Input;
	using System;
	using UnityEngine;

	[SkillMeta(1954), CreateAssetMenu(menuName = "Skill/Automation/Click Ui Element")]
	public sealed class AutomationClickUiElementSkill : BaseSkill
	{
		[Tooltip("Used when searching to click the element")]
		public ID UIElementType;

		public string UIElementArg1;

		public float TimeoutSeconds;

		[Tooltip("Maximum amount of time to block the call from returning, to make click happen in different times")]
		public float ClickDelaySecondsMax;

		[Range(0f, 1f)]
		public float ClickDelayChance;

		[Range(0f, 1f)]
		public float NormalizedClickPosMinX;

		[Range(0f, 1f)]
		public float NormalizedClickPosMaxX;

		[Range(0f, 1f)]
		public float NormalizedClickPosMinY;

		[Range(0f, 1f)]
		public float NormalizedClickPosMaxY;

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			// Only the elapsed timer of WaitSkill's activation is needed, so that type is reused.
			return FromPoolAndPlot<WaitSkill.WaitSkillActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Clicks the first active InputListener with this ID (and arg1, when given); the group is ended when none
		/// shows up before the timeout.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			// FindObjectsOfType scans all active InputListeners on every call, and inactive
			// objects are skipped.
			foreach (InputListener listener in UnityEngine.Object.FindObjectsOfType<InputListener>())
			{
				// arg2 must equal UIElementType, and arg1 is compared only when UIElementArg1 is
				// non-empty, so an empty arg matches any arg1.
				if (listener.arg2 != UIElementType || (!string.IsNullOrEmpty(UIElementArg1) && listener.arg1 != UIElementArg1))
					continue;
				// The click goes through the EventSystem's pointer click handlers with a fresh
				// PointerEventData, and the first match ends the search.
				UnityEngine.EventSystems.ExecuteEvents.Execute(listener.gameObject, new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current), UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler);
				return UPDATE_STATUS.Done;
			}
			var wait = (WaitSkill.WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			// Unscaled time keeps the timeout running while time is scaled or paused. A
			// TimeoutSeconds of 0 terminates on the first miss.
			return (wait.elapsed += Time.unscaledDeltaTime) >= TimeoutSeconds ? UPDATE_STATUS.Terminate : UPDATE_STATUS.YieldFrame;
		}
	}
}
