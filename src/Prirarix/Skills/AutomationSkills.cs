using System;
using UnityEngine;
using Prirarix.Base;
using Enums;

namespace Prirarix.Skills
{
	/// <summary>
	/// Automation step that closes a menu panel or popup.
	/// </summary>
	[CreateAssetMenu]
	[SkillMeta]
	public sealed class AutomationCloseMenuPanel : BaseSkill
	{
		public GUIPANEL PanelType;
		public PopupType popupType;
		public float TimeoutSeconds;

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return null;
		}

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return default;
		}
	}

	/// <summary>
	/// Automation step that checks a custom condition.
	/// </summary>
	[CreateAssetMenu]
	[SkillMeta]
	public sealed class AutomationCustomCheck : BaseSkill
	{
		public AutomationCheckType MyCheckType;
		public StringComparisonType MyComparisonType;
		public string CheckValue;
		/// <summary>
		/// The upper wait limit is in seconds, while the lower bound below is counted in frames.
		/// </summary>
		public float MaxWaitTimeSeconds;
		public int MinWaitTimeFrames;
		public bool PrintOk;
		public bool PrintTimeWaited;
		/// <summary>
		/// Not serialized, so these flags are never written into the asset and start at their
		/// defaults. They live on the skill itself, so every run of this skill shares them.
		/// </summary>
		[NonSerialized] private bool ErrorPrinted;
		[NonSerialized] public bool CallbackFlag;

		public override bool BlockExecution()
		{
			return false;
		}

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return null;
		}

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return default;
		}
	}

	/// <summary>
	/// Automation step that measures the frame rate.
	/// </summary>
	[CreateAssetMenu]
	[SkillMeta]
	public sealed class AutomationMeasureFramerate : BaseSkill
	{
		public float Seconds;

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return default;
		}
	}

	/// <summary>
	/// Automation step that reports the run as done.
	/// </summary>
	[CreateAssetMenu]
	[SkillMeta]
	public sealed class AutomationReportDone : BaseSkill
	{
		public override bool BlockExecution()
		{
			return false;
		}

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return null;
		}

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return default;
		}

		private string GetResults(int id)
		{
			return null;
		}
	}
}
