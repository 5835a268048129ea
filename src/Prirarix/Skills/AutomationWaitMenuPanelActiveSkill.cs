/*
 * Waits until GUIManager reports PanelType as its current panel, polling each frame. A pooled
 * WaitSkillActivation tracks unscaled time, and the group is terminated after TimeoutSeconds.
 */
namespace Prirarix.Skills
{
	using Prirarix.Base;
	using UnityEngine;

	[SkillMeta(1951), CreateAssetMenu(menuName = "Skill/Automation/Wait Menu Panel Active")]
	public sealed class AutomationWaitMenuPanelActiveSkill : BaseSkill
	{
		public GUIPANEL PanelType;

		[Tooltip("Timeout")]
		public float TimeoutSeconds;

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return FromPoolAndPlot<WaitSkill.WaitSkillActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Done once the panel is the current one; the group is ended when the timeout passes first.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			// A missing GUIManager instance counts as not yet shown, so waiting continues.
			if (GUIManager.instance != null && GUIManager.instance.currentPanel == PanelType)
				return UPDATE_STATUS.Done;
			var wait = (WaitSkill.WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			// Unscaled time keeps the timeout counting during pauses. Terminate ends the whole
			// group, unlike Done.
			return (wait.elapsed += Time.unscaledDeltaTime) >= TimeoutSeconds ? UPDATE_STATUS.Terminate : UPDATE_STATUS.YieldFrame;
		}
	}
}
