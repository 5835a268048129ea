/*
 * A MonoBehaviour that runs item skills. ActivateNewItemAssetSkills adds an ItemAssetActivations
 * with one group activation for each skill group of the item that matches the action. Update steps
 * every entry once a frame and removes the ones that report done, and the kill methods clean
 * entries up. Cleanup deactivates each group, ends each of its skills and disposes their
 * activations. Awake must run first, as it creates the list, and the group activations of all
 * executers share one static list in which each one's position is its id.
 */
using System;
using System.Collections.Generic;
using Prirarix.Base;
using MEC;
using UnityEngine;
using Debug = UnityEngine.Debug;
using ThreadPriority = System.Threading.ThreadPriority;

namespace Prirarix.Skills
{
    /// <summary>
    /// This class is the basic copy paste class for all the implementation of all skill executers.
    /// You wouldn't need to reinvent the wheel after all.
    /// </summary>
    public class SkillExecuterBase : MonoBehaviour {
        /// <summary>
        /// Will remain after Level/Scene has unloaded
        /// </summary>
        [Tooltip("If enabled will not be told to cleanup themselves when scene unloads (with Base.Level)")]
        public bool isPersistent;

        [NonSerialized] public MEC.Timing mec;
        [NonSerialized] public List<ItemAssetActivations> itemAssetActivations;
        [NonSerialized] public bool destroyed = false;
        /// <summary>
        /// Each SkillGroupActivation constructor appends itself and takes the count before the add
        /// as its groupActivationId, so an id is its index here.
        /// </summary>
        public static readonly List<SkillGroupActivationBase> groupActivations = new List<SkillGroupActivationBase>();

        /// <summary>
        /// An id past the end gives null instead of throwing: with 3 entries, id 3 returns null.
        /// </summary>
        public static SkillGroupActivationBase GetSkillGroupActivation(ushort groupActivationId) =>
            groupActivationId < groupActivations.Count ? groupActivations[groupActivationId] : null;

        protected virtual void Awake() { itemAssetActivations = new List<ItemAssetActivations>(); }

        protected void Update()
        {
            // Goes backward so that the RemoveAt inside KillItemAssetActivation doesn't shift
            // entries not yet visited.
            for (int i = itemAssetActivations.Count - 1; i >= 0; i--)
            {
                if (ProcessItemActivations(i)) KillItemAssetActivation(i);
            }
        }

        protected void OnDestroy()
        {
            // Set first, so destroyed already reads true while the skills' end callbacks run.
            destroyed = true;
            KillAllSkills();
        }
        
        /// <summary>
        /// One step of each active group of the item; true once no group of it is active any more.
        /// </summary>
        public bool ProcessItemActivations(int index)
        {
            ItemAssetActivations activations = itemAssetActivations[index];
            bool ongoing = false;
            for (int n = 0; n < activations.skillGroupActivations.Count; n++)
            {
                SkillGroupActivation groupActivation = activations.skillGroupActivations[n];
                if (!groupActivation.Active) continue;
                // Active is read after Process, so a group that stops in this step no longer
                // counts as ongoing.
                groupActivation.status = activations.Process(groupActivation);
                ongoing |= groupActivation.Active;
            }
            // For example, with two groups, one already inactive and the other stopping now,
            // ongoing stays false and the status becomes Done.
            activations.status = ongoing ? BaseSkill.UPDATE_STATUS.YieldFrame : BaseSkill.UPDATE_STATUS.Done;
            return activations.IsDone;
        }

        protected void Cleanup(ItemAssetActivations activations)
        {
            // Runs for every group, active or not, and tells every skill in it that its execution
            // ended, whether or not that skill ran.
            foreach (SkillGroupActivation groupActivation in activations.skillGroupActivations)
            {
                groupActivation.Deactivate();
                for (byte n = 0; n < groupActivation.skills.Count; n++)
                {
                    groupActivation.skills[n].SkillExecutionEnded(groupActivation, n);
                    groupActivation.skillExecutionDatas[n].skillActivation?.Dispose();
                }
            }
        }

        public virtual List<ItemAssetActivations> FindItemAssetActivations(GLOBALTYPE globalType) =>
            itemAssetActivations.FindAll(activations => activations.itemAsset.globalType == globalType);
        
        public ItemAssetActivations ActivateNewItemAssetSkills(
            ItemAsset itemAsset, ITEMACTION action = ITEMACTION.OnActivate, SkillActivationBase sharedSkillActivationData = null,
            System.Collections.BitArray skillsEnabled = null, SkillData skillDataProvided = default)
        {
            // skillExecuter is null when this is not a SkillExecuter.
            var activations = new ItemAssetActivations
            {
                itemAsset = itemAsset, skillExecuter = this as SkillExecuter, skillGroupActivations = new List<SkillGroupActivation>(),
                sharedSkillData = sharedSkillActivationData, skillsEnabled = skillsEnabled, skillDataProvided = skillDataProvided,
                status = BaseSkill.UPDATE_STATUS.YieldFrame
            };
            // Each pass asks for the next index from index + 1 on and stops at a negative result,
            // so results 0, 2 and -1 add groups 0 and 2.
            for (int index = itemAsset.GetSkillGroupIndex(action, 0); index >= 0; index = itemAsset.GetSkillGroupIndex(action, index + 1))
            {
                activations.AddSkillGroupExecution((byte)index);
            }
            itemAssetActivations.Add(activations);
            return activations;
        }

        public virtual void KillAllSkills()
        {
            for (int i = itemAssetActivations.Count - 1; i >= 0; i--) KillItemAssetActivation(i);
        }

        public virtual void KillItemAssetActivation(int itemAssetActivationsListIndex)
        {
            Cleanup(itemAssetActivations[itemAssetActivationsListIndex]);
            itemAssetActivations.RemoveAt(itemAssetActivationsListIndex);
        }

        [System.Flags]
        public enum DebugFlags
        {
            /// <summary>
            /// Each flag is a single bit, so flags can be combined; Everything is ~0, with all bits
            /// set.
            /// </summary>
            Unsorted = 1 << 0,
            GroupActivation = 1 << 1,
            SkillStarted = 1 << 2,
            SkillEnd = 1 << 3,
            GroupTerminate = 1 << 4,
            SkillDataEmpty = 1 << 5,
            EveryExecution = 1 << 6,
            Everything = ~0
        }

        /// <summary>
        /// Calls to Debug, including the evaluation of their arguments, are left out unless
        /// DEBUG_SKILLS, DEBUG_ENABLED or DEBUG is defined where the call is made.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG_SKILLS"), System.Diagnostics.Conditional("DEBUG_ENABLED"), System.Diagnostics.Conditional("DEBUG")]
        public void Debug(string s, DebugFlags flags = DebugFlags.Unsorted) { }
    }
}
