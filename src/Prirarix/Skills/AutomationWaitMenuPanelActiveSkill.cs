namespace Prirarix.Skills
{
	using Prirarix.Base;
	using UnityEngine;

	[SkillMeta(1951), CreateAssetMenu(menuName = "Skill/Automation/Wait Menu Panel Active")]
	public sealed class AutomationWaitMenuPanelActiveSkill : BaseSkill
	{
		/// <summary>
		/// The skill waits for this panel to become active, for at most TimeoutSeconds.
		/// </summary>
		public GUIPANEL PanelType;

		[Tooltip("Timeout")]
		public float TimeoutSeconds;
	}
}
