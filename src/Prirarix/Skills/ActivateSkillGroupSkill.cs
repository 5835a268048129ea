/*
 * Starts skill group skillGroupId, as a child of the running group, up to count times. It spaces
 * the starts delayBetweenActivations apart. DoExecution is polled, and its per-run progress lives
 * in the pooled ActivateSkillGroupActivation made by CreateActivation: how many have started, the
 * delay timer and the most recent started group. With blockBetweenEach set, each start waits for
 * the previous group to stop being Active.
 */
namespace Prirarix.Skills
{
	using Prirarix.Base;
	using UnityEngine;

	[SkillMeta(1979), CreateAssetMenu(menuName = "Skill/Start Skill")]
	public sealed class ActivateSkillGroupSkill : BaseSkill
	{
		[Tooltip("Use 255 to use the whole skill instance")]
		public byte skillGroupId;

		public uint count;

		public STATTYPE getCountFromStat;

		public bool blockBetweenEach;

		[Tooltip("How many ActivateSkill commands to iterate before continuing to block until ids are done? Useful for bursts")]
		public byte blockOnlyUntilIdStarted;

		public float delayBetweenActivations;

		[Tooltip("Won't wait for it to end on blocking OFF, and also won't be able to cancel this skill at this point since there is no skill group anymore")]
		public bool nullActivationIfPossible;

		public sealed class ActivateSkillGroupActivation : SkillActivationBase
		{
			public uint count;

			public float elapsed;

			public SkillGroupActivation currentActivation;

			public SkillGroupActivation[] activations;
		}

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return FromPoolAndPlot<ActivateSkillGroupActivation>(skillGroupActivation, skillIndex);
		}

		/// <summary>
		/// Starts the group count times, delayBetweenActivations apart; with blockBetweenEach the next one waits
		/// until the previous one has ended.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			// CreateActivation pooled an ActivateSkillGroupActivation for this skill index, so
			// this cast matches it.
			var activation = (ActivateSkillGroupActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
			// While the previous group is still running, yield without counting or advancing the
			// delay timer.
			if (blockBetweenEach && activation.currentActivation != null && activation.currentActivation.Active)
				return UPDATE_STATUS.YieldFrame;
			// Done also comes straight away when count is 0.
			if (activation.count >= count)
				return UPDATE_STATUS.Done;
			// The first start has no delay, and later starts accumulate scaled time. With a delay
			// of 0.5 and frames of 0.2, the totals 0.2 and 0.4 yield, and 0.6 starts the next
			// group.
			if (activation.count > 0 && (activation.elapsed += Time.deltaTime) < delayBetweenActivations)
				return UPDATE_STATUS.YieldFrame;
			activation.elapsed = 0f;
			SkillGroupActivation started = groupActivation.activations.AddSkillGroupExecution(skillGroupId, groupActivation.groupActivationId);
			// Only a returned execution whose groupIndex differs is retargeted and activated here.
			if (started.groupIndex != skillGroupId)
			{
				started.groupIndex = skillGroupId;
				started.Activate();
			}
			activation.currentActivation = started;
			activation.count++;
			// When blocking, the last start still yields, so the next call waits for that group
			// and then returns Done at the count check.
			return activation.count >= count && !blockBetweenEach ? UPDATE_STATUS.Done : UPDATE_STATUS.YieldFrame;
		}
	}
}
