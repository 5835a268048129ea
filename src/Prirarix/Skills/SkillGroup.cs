using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;

namespace Prirarix.Skills
{
    [System.Serializable]
    public class SkillGroup
    {
        /// <summary>
        /// Stored as a byte, so 1 &lt;&lt; 7 is the highest bit that fits. Saved assets hold the
        /// raw bits, so changing a flag's shift remaps existing data.
        /// </summary>
        public enum SkillGroupFlags : byte
        {
            None = 0,
            KeepEarlierSkillGroupActivation = 1 << 1,
            NoCleanupOnGroupEnd = 1 << 2,
            MAX = 1 << 7
        }

        [Tooltip("This action from ItemAssetActivations will trigger this group")]
        public ITEMACTION Action;

        /// <summary>
        /// Skip ItemAsset if the DataRequired is not met. Also any entry that is not meant
        /// to be Required should at least <see cref="SkillData.AttackTriggerSkillDataOptional"/>
        /// to Provided skill.
        /// This field is mainly meant for optimization (to skip non-matching skillgroups) but will
        /// also be used at runtime when selecting between SkillGroups.
        /// </summary>
        public int GlobalTypeFlags;
        public SkillData requiredSkillData;
        public SkillGroupFlags skillGroupFlags;
        /// <summary>
        /// One bit per trigger group, so a byte allows at most eight groups.
        /// </summary>
        [Tooltip("01010101 where 1 is group trigger iteraction that will become binded to compatible BaseSkills. REQUIRES MANUAL ACTIVATION REQUEST FOR BINDING")]
        public byte allowedTriggerGroups;

        /// <summary>
        /// Unity serializes this list, so order and contents come from the asset.
        /// </summary>
        public List<BaseSkill> Skills;
        [Tooltip("Will be used in some skill effects to showcase description of the skill (possibly based on level).")]
        public string description;

        public T GetSkill<T>(SKILLTYPE skillType) where T : BaseSkill {
            return default(T);
        }
    }
}
