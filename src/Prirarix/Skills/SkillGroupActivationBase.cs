using System.Diagnostics;
using Debug = UnityEngine.Debug;
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using System.Linq;
using Attribute = System.Attribute;
using Random = System.Random;
using Type = System.Type;
using Button = UnityEngine.UI.Button;
using Enums; 

namespace Prirarix.Skills
{
	/// <summary>
	/// Base class for instantiating, executing and controlling skill groups.
	/// </summary>
	public partial class SkillGroupActivationBase
	{
		public ItemAssetActivations itemAssetActivations;

		public BaseSkill.UPDATE_STATUS status;

		/// <summary>
		/// Index of the <see cref="SkillGroup"/>.
		/// </summary>
		public byte groupIndex;

		/// <summary>
		/// Index of the skill in the <see cref="SkillGroup"/>.
		/// </summary>
		public byte skillIndex;

		public byte frameProcessed;

		/// <summary>
		/// Id of the parent <see cref="SkillGroupActivation" />.
		/// </summary>
		public ushort callerGroupActivationId;

		/// <summary>
		/// Id is not unique for SkillGroupActivationBases among other SkillGroupActivationBases,
		/// but rather for a (SkillExecuter, index) pair, where index is the index of the current SkillGroupActivation
		/// in the SkillExecuter.skillGroupActivations.
		/// </summary>
		public ushort groupActivationId;

		/// <summary>
		/// Contains execution data per skill in the <see cref="SkillGroup"/>.
		/// </summary>
		public readonly SkillExecutionData[] skillExecutionDatas;

		public const byte BitDone = 1 << 7,
			BitCleanup = 1 << 6,
			MaskInternal = BitDone | BitCleanup,
			BitConditional = 1 << 5,
			BitActivated = 1 << 4,
			MaskInternalAll = MaskInternal | BitConditional | BitActivated,
			MaskProjectSpecific = 0b1111;

		/// <summary>
		/// Data attached per skill in a <see cref="SkillGroup"/>. 
		/// </summary>
		public struct SkillExecutionData
		{
			public byte skillActivationEnded;
			public SkillActivationBase skillActivation;
		}

		public SkillGroupActivation CallerSkillGroup =>
			(SkillGroupActivation) SkillExecuter.GetSkillGroupActivation(callerGroupActivationId);

		public bool SkillExecuterDestroyed =>
#if UNITY_EDITOR
			skillExecutionDatas[0].skillActivation.ee.Destroyed();
#else
			throw new MissingMethodException("Editor only.");
#endif
		public SkillGroup GetSkillGroup()
		{
			#if UNITY_EDITOR
			return (SkillGroup) GetExecuter().SkillData.groups[groupIndex];
			#else
			throw new MissingMethodException("Editor only.");
			#endif
		}

		public BaseSkill GetSkill(byte skillIndex)
		{
			#if UNITY_EDITOR
			return (BaseSkill) GetSkillGroup().skills[skillIndex];
			#else
			throw new MissingMethodException("Editor only.");
			#endif
		}

		public SkillActivationBase FindSkillActivation(SkillData flags,
			byte skillIndex, bool printError = true, byte maxDepth = 100)
		{
			#if UNITY_EDITOR
			using (var iter = SkillExecuter.ActiveActivationsIterator(flags))
			{
				while (iter.MoveNext())
				{
					if (iter.current.skillIndex != skillIndex)
					{
						continue;
					}

					if (iter.current.callerGroupActivationId == groupActivationId)
					{
						return iter.current;
					}

					var activation = iter.current.CallerSkillGroup;
					for (var _ = 0; _ < maxDepth; _++)
					{
						if ((((SkillGroup) activation.skillGroup).callerSkillIndex > 0) &&
						    activation.callerGroupActivationId == groupActivationId)
						{
							return iter.current;
						}

						activation = activation.CallerSkillGroup;

						if (activation is null || activation.groupActivationId == activation.callerGroupActivationId)
						{
							break;
						}
					}
				}
			}

			if (printError)
			{
				Utils.Log($"Did not find any activations in the hierarchy for skill {Manager.GetSkill(this.skillExecutionDatas[skillIndex].skillActivation.bindLoc)}");
			}
			#endif
			return null;
		}

		public byte GetState(byte skillIndex) => (byte) (skillExecutionDatas[skillIndex].skillActivationEnded & MaskInternalAll);

		public void SetState(byte skillIndex, byte value)
			=> skillExecutionDatas[skillIndex].skillActivationEnded =
				(byte) ((skillExecutionDatas[skillIndex].skillActivationEnded & ~MaskInternalAll) | value);

		public int GetConditionals(byte skillIndex, byte maxDepth = 1)
		{
			return 1;
		}
		public virtual void ExecutionEnded()
		{
		}

		[Conditional("SE_ADD_DEBUG")]
		public void Debug(string s, byte skillIndex,
			SkillExecuterBase.DebugFlags debugFlags = SkillExecuterBase.DebugFlags.Unsorted)
		{
#if UNITY_EDITOR
			if(Utils.LastNode(Manager.CurrentExecution) is not { } node)
			{
				return;
			}

			node.data.AddDebugEntry(s, debugFlags, null);
#endif
		}

		[Conditional("SE_ADD_DEBUG")]
		public void Debug(string s,
			SkillExecuterBase.DebugFlags debugFlags = SkillExecuterBase.DebugFlags.Unsorted)
		{
#if UNITY_EDITOR
			if(Utils.LastNode(this.Manager.CurrentExecution) is not { } node)
			{
				return;
			}
			node.data.AddDebugEntry(s, debugFlags, null);
#endif
		}
	}

	/// <summary>
	/// Skill that skips the next skill(s) when executing.
	/// </summary>
	[CreateAssetMenu(fileName = "SkipNextSkill", menuName = "Skills/SkipNextSkill")]
	[SkillMeta("#501")]
	public sealed class SkipNextSkillsSkill : BaseSkill
	{
		public ConditionalCheck conditionalCheck;

		public int countToSkip;

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			if (conditionalCheck.Check(groupActivation, skillIndex))
				groupActivation.SkillIndex = (byte)(groupActivation.SkillIndex + countToSkip);
			return UPDATE_STATUS.Done;
		}
	}

	/// <summary>
	/// Terminates the skill group from executing any further.
	/// </summary>
	[CreateAssetMenu(fileName = "TerminateSkillGroup", menuName = "Skills/TerminateSkillGroup")]
	[SkillMeta("#502")]
	public sealed class TerminateSkillGroupSkill : BaseSkill
	{
		public ConditionalCheck conditionalCheck;

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return conditionalCheck.Check(groupActivation, skillIndex) ? UPDATE_STATUS.Terminate : UPDATE_STATUS.Done;
		}
	}

	/// <summary>
	/// Waits for a time interval.
	/// </summary>
	[CreateAssetMenu(fileName = "Wait", menuName = "Skills/Wait")]
	[SkillMeta("#AR", PostProcess = true)]
	public sealed class WaitSkill : BaseSkill
	{
		public float Duration;
		public bool Unscaled;

		public sealed class WaitSkillActivation : SkillActivationBase
		{
			public float elapsed;
		}

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			WaitSkillActivation waitSkillActivation =
				this.FromPoolAndPlot<WaitSkillActivation>(skillGroupActivation, skillIndex);
			return waitSkillActivation;
		}
		
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			var sa = (WaitSkillActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;

			if((sa.elapsed+=this.Unscaled ? Time.unscaledDeltaTime : Time.deltaTime) >= this.Duration)
			{
				sa.elapsed = 0f;
				return UPDATE_STATUS.Done;
			}

			return UPDATE_STATUS.YieldFrame;
		}
	}

	[CreateAssetMenu(fileName = "AttackItem", menuName = "Game Item Skills/Activate Effects", order = 60)]
	public sealed partial class ItemAsset : ItemAssetBase
	{
		[HideInInspector] public ItemStatExtended[] StatsExtended;
		
		public string txtName;
	}
}
