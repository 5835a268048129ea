/*
 * A skill that spawns an effect prefab under the level controller at a map point and plays its
 * ParticleSystem. It marks the activation finished once the system's main duration has passed.
 * DoExecution runs once per update in two phases, chosen by whether activation.particleSystem is
 * set. SkillExecutionEnded stops the system and destroys the spawned instance.
 */
using UnityEngine;

namespace Prirarix.Skills {
    [CreateAssetMenu(fileName = "ParticleEffectSkill", menuName = "ScriptableObjects/GameSkills/ParticleEffectSkill", order = 1)]
    [SkillMeta(SkillName = "Particle Effect")]
    public class ParticleEffectSkill : BaseSkill {
        public GameObject EffectPrefab;

        public override SkillData SkillDataProvided()
        {
            return new SkillData{
                MinCooldown = 1,
                MaxTimeCanStayInUse = 5,
                MinimumHoldForUseSkill = 0,
                CanHavePartialUse = false,
                ShouldSkillBeCanceledOnResume = true,
            };
        }

        public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex)
        {
            return FromPoolAndPlot<ParticleEffectActivation>(skillGroupActivation, skillIndex);
        }

        public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
        {
            // The cast expects the ParticleEffectActivation that CreateActivation supplied for
            // this skill index.
            var activation = (ParticleEffectActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;
            if(activation.particleSystem == null){
                // Spawning happens only while Instance is null. If no point is returned or the
                // prefab has no ParticleSystem, Instance stays set and particleSystem stays null,
                // so later calls change nothing.
                if(activation.Instance == null){
                    var levelLayout = LevelController.instance;
                    // With no LevelController yet, nothing is spawned and the next call tries
                    // again.
                    if(levelLayout != null){
                        activation.Instance = GameObject.Instantiate(EffectPrefab, levelLayout.transform).transform;
                        var points = RandomObstacleMover.GetValidPointsInMap(1, true, maxDistanceToCenter: 5);
                        if(points.Count > 0){
                            var pos = points[0];
                            pos.y = 0.5f;
                            activation.Instance.position = pos;
                            activation.particleSystem = activation.Instance.GetComponent<ParticleSystem>();
                            if(activation.particleSystem != null){
                                activation.particleSystem.Play();
                                GameManager.instance.quickTimeEventManager.SetBlackoutState(QuestionMark.StateChange.StateChangeType.Trigger);
                                activation.particleSystemDuration = activation.particleSystem.main.duration;
                                activation.Finished = false;
                                activation.elapsed = 0;
                            }
                        }
                    }
                }
            }else{
                // Time starts counting on the update after playback begins. Example: a duration of
                // 2 s at 0.5 s frames sets Finished on the fourth update of this phase.
                activation.elapsed += Time.deltaTime;
                if(activation.elapsed >= activation.particleSystemDuration){
                    activation.Finished = true;
                }
            }
            // Completion is signalled only through Finished; the return value is always
            // YieldFrame.
            return UPDATE_STATUS.YieldFrame;
        }

        public override void SkillExecutionEnded(SkillGroupActivationBase groupActivation, byte skillIndex)
        {
            var activation = (ParticleEffectActivation)groupActivation.skillExecutionDatas[skillIndex].skillActivation;    
            // Cleanup depends on particleSystem, so an instance that was spawned without a
            // ParticleSystem is not destroyed here.
            if(activation.particleSystem != null){
                activation.particleSystem.Stop();
                activation.particleSystem = null;
                GameObject.Destroy(activation.Instance.gameObject);
                activation.Instance = null;
            }
        }

        public class ParticleEffectActivation : SkillActivation{
            public ParticleSystem particleSystem;
            public float particleSystemDuration;
            public float elapsed;
        }
    }
}
