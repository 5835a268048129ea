/*
 * Per-activation skill state: the spawned instance, level and finished flag, with Instance also
 * exposed through ISkillData_Instance.
 */
using UnityEngine;

namespace Prirarix.Skills{
    public class SkillActivation : SkillActivationCoroutine, ISkillData_Instance{
        public Transform Instance;
        public int Level;
        public bool Finished;

        Transform ISkillData_Instance.Instance {
            get { return Instance; }
            set { Instance = value; }
        }
    }
}
