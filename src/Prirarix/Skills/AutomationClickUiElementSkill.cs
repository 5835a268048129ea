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

		/// <summary>
		/// Each min/max pair bounds the click point inside the element, from 0 to 1 on each axis;
		/// keep min at or below max.
		/// </summary>
		[Range(0f, 1f)]
		public float NormalizedClickPosMinX;

		[Range(0f, 1f)]
		public float NormalizedClickPosMaxX;

		[Range(0f, 1f)]
		public float NormalizedClickPosMinY;

		[Range(0f, 1f)]
		public float NormalizedClickPosMaxY;
	}
}
