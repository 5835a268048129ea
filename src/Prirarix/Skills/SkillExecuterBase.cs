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

        /// <summary>
        /// Runtime-only state, excluded from Unity serialization and never stored in the scene.
        /// </summary>
        [NonSerialized] public MEC.Timing mec;
        [NonSerialized] public List<ItemAssetActivations> itemAssetActivations;
        [NonSerialized] public bool destroyed = false;
        public static readonly List<SkillGroupActivationBase> groupActivations = new List<SkillGroupActivationBase>();

        public static SkillGroupActivationBase GetSkillGroupActivation(ushort groupActivationId) =>
            groupActivationId < groupActivations.Count ? groupActivations[groupActivationId] : null;

        protected virtual void Awake() { }

        protected void Update() { }

        protected void OnDestroy() { }
        
        public bool ProcessItemActivations(int index) { return false; }
        protected void Cleanup(ItemAssetActivations activations) { }

        public virtual List<ItemAssetActivations> FindItemAssetActivations(GLOBALTYPE globalType) { return null; }
        
        /// <summary>
        /// With no arguments past itemAsset, this uses the OnActivate action, no shared activation
        /// data, a null skillsEnabled and SkillData.None.
        /// </summary>
        public ItemAssetActivations ActivateNewItemAssetSkills(
            ItemAsset itemAsset, ITEMACTION action = ITEMACTION.OnActivate, SkillActivationBase sharedSkillActivationData = null,
            System.Collections.BitArray skillsEnabled = null, SkillData skillDataProvided = default) { return null; }

        public virtual void KillAllSkills() { }

        public virtual void KillItemAssetActivation(int itemAssetActivationsListIndex) { }

        /// <summary>
        /// Flags enum, so values combine with bitwise OR. Everything is ~0, every bit set, so it
        /// overlaps any flag.
        /// </summary>
        [System.Flags]
        public enum DebugFlags
        {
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
        /// Conditional attributes remove calls, including argument evaluation, unless the calling
        /// code defines DEBUG_SKILLS, DEBUG_ENABLED or DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG_SKILLS"), System.Diagnostics.Conditional("DEBUG_ENABLED"), System.Diagnostics.Conditional("DEBUG")]
        public void Debug(string s, DebugFlags flags = DebugFlags.Unsorted) { }
    }
}
