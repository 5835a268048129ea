/*
 * Base for in-game skills. Each activation comes from the pool through FromPoolAndPlot, while
 * Elapsed and IsSkillActive live on the skill asset itself, and StopExecution resets both.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using Object = UnityEngine.Object;

namespace Prirarix.Skills
{
	/// <summary>
	/// Skills associated with in-game actions and visuals.
	/// </summary>
	public abstract class GameSkill : BaseSkill
	{
		public float DurationIncreasePerLevel;
		public ResLoad.Images SkillIcon;
		[NonSerialized] public float Elapsed = 0.0f;
		[NonSerialized] public bool IsSkillActive = false;

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			var gameSkillActivation =
				FromPoolAndPlot<GameSkillActivation>(skillGroupActivation, skillIndex);
			return gameSkillActivation;
		}

		public void StopExecution()
		{
			Elapsed = 0.0f;
			IsSkillActive = false;
		}

		/// <summary>
		/// The fill drains as time passes: elapsed 2 of duration 8 gives 1 - 0.25 = 0.75.
		/// </summary>
		public static void SetIconFillAmount(Image image, float elapsed, float duration)
		{
			image.fillAmount = 1 - elapsed / duration;
		}

		/// <summary>
		/// Nothing is cleaned up here, so Elapsed and IsSkillActive stay set until StopExecution is
		/// called.
		/// </summary>
		public override void SkillExecutionEnded(
			SkillGroupActivationBase groupActivation,
			byte skillIndex)
		{
		}
	}
}
