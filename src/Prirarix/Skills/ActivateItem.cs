using UnityEngine;

namespace Prirarix.Skills
{
	/// <summary>
	/// Activates an item asset.
	/// </summary>
	[CreateAssetMenu]
	[SkillMeta]
	public sealed class ActivateItem : BaseSkill
	{
		public int countActivations;
		public ItemAsset itemAsset;

		public override bool BlockExecution()
		{
			return false;
		}

		public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
		{
			return null;
		}

		/// <summary>
		/// Starts itemAsset's OnActivate groups countActivations times on this group's executer.
		/// </summary>
		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			for (int i = 0; i < countActivations; i++)
				groupActivation.activations.skillExecuter.ActivateNewItemAssetSkills(itemAsset);
			return UPDATE_STATUS.Done;
		}
	}
}
