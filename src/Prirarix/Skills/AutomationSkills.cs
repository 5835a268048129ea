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
			return FromPoolAndPlot<WaitSkill.WaitSkillActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Done once an open panel of PanelType is closed; the group is ended when none is open before the timeout.
		/// Popups are not kept apart from their panel, so popupType picks nothing.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			GUIPanelBase panel = GUIManager.instance != null ? GUIManager.instance.openPanels.Find(p => p.panelType == PanelType) : null;
			if (panel != null)
			{
				GUIManager.instance.CloseGuiPanel(panel, true, true);
				return UPDATE_STATUS.Done;
			}
			var wait = (WaitSkill.WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			return (wait.elapsed += Time.unscaledDeltaTime) >= TimeoutSeconds ? UPDATE_STATUS.Terminate : UPDATE_STATUS.YieldFrame;
		}
	}

	/// <summary>
	/// Time and frames an automation step has waited.
	/// </summary>
	public sealed class AutomationActivation : SkillActivationBase
	{
		public float elapsed;
		public int frames;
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
			return FromPoolAndPlot<AutomationActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Done once CallbackFlag tells that the phase of MyCheckType has passed and MinWaitTimeFrames have gone;
		/// past MaxWaitTimeSeconds the error is printed once and the group is ended.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			var wait = (AutomationActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			wait.elapsed += Time.unscaledDeltaTime;
			if (CallbackFlag && ++wait.frames >= MinWaitTimeFrames)
			{
				if (PrintOk) Debug.Log("Automation check ok: " + MyCheckType);
				if (PrintTimeWaited) Debug.Log("Automation check " + MyCheckType + " waited " + wait.elapsed + " s");
				return UPDATE_STATUS.Done;
			}
			if (wait.elapsed < MaxWaitTimeSeconds) return UPDATE_STATUS.YieldFrame;
			if (!ErrorPrinted) Debug.LogError("Automation check timed out: " + MyCheckType);
			ErrorPrinted = true;
			return UPDATE_STATUS.Terminate;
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

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return FromPoolAndPlot<AutomationActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Counts frames for Seconds, then prints the frames per second.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			var measure = (AutomationActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			measure.frames++;
			if ((measure.elapsed += Time.unscaledDeltaTime) < Seconds) return UPDATE_STATUS.YieldFrame;
			Debug.Log("Automation framerate: " + (measure.frames / measure.elapsed).ToString("0.0") + " fps");
			return UPDATE_STATUS.Done;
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
			Debug.Log(GetResults(groupActivation.groupActivationId));
			return UPDATE_STATUS.Done;
		}

		private string GetResults(int id)
		{
			return "Automation " + id + " done at frame " + Time.frameCount + ", " + Time.realtimeSinceStartup.ToString("0.00") + " s";
		}
	}
}
