/*
 * A sealed skill executer whose Awake and KillAllSkills only call through to SkillExecuterBase.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Prirarix.Skills {
	public sealed class SkillExecuter : SkillExecuterBase {
        protected override void Awake()
        {
            base.Awake();
        }
        public override void KillAllSkills(){
            base.KillAllSkills();
        }
	}
}
