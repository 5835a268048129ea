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

		public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
		{
			return default;
		}
	}
}
