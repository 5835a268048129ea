/*
 * Spawns a prefab, chosen by globalType through ResLoadBase.GetPrefabPath and Resources.Load, as a
 * child of the executer's transform, and finishes in one step. UI prefabs whose new parent has a
 * LayoutGroup are resized to the group's minimum size. The new transform is published to the
 * caller's shared data when that data accepts an instance.
 */
using Prirarix.Base;
using UnityEngine;
using UnityEngine.UI;
namespace Prirarix.Skills;

[SkillMeta(SkillName = "Create Instance", SkillGroup = SKILLGROUP.Instance, SkillType = SKILLTYPE.InstanceInit)]
[CreateAssetMenu(menuName = "Skill Mod/Instance Creation", fileName = "CreateInstanceSkill")]
public sealed class CreateInstanceSkill : BaseSkill
{
    public GLOBALTYPE globalType;
    public GameObject EffectPrefab;

    public override SkillData SkillDataRequired() => default;
    public override SkillData SkillDataProvided() => SkillData.Instance;
    /// <summary>
    /// No per-index activation is made; the spawned object is handed on only through the shared
    /// data.
    /// </summary>
    public override SkillActivationBase CreateActivation(SkillGroupActivation skillGroupActivation, byte skillIndex) => null;

    public override UPDATE_STATUS DoExecution(SkillGroupActivation groupActivation, byte skillIndex)
    {
        ItemAssetActivations activations = groupActivation.activations;
        GameObject prefab = Resources.Load<GameObject>(ResLoadBase.GetPrefabPath(globalType));
        Transform effectTransform = GameObject.Instantiate(prefab, groupActivation.activations.skillExecuter.transform).transform;
        
        // Binding RectTransform to new parent.
        if (effectTransform.transform is RectTransform rectTransform)
        {
            if (rectTransform.parent.TryGetComponent(out LayoutGroup layoutGroup))
            {
                // Inputs are calculated before layouts are set, width before height, so minWidth
                // and minHeight are current when read below.
                layoutGroup.CalculateLayoutInputHorizontal();
                layoutGroup.CalculateLayoutInputVertical();
                layoutGroup.SetLayoutHorizontal();
                layoutGroup.SetLayoutVertical();
                Vector2 fitSize = rectTransform.sizeDelta;
                fitSize.x = layoutGroup.minWidth;
                fitSize.y = layoutGroup.minHeight;
                rectTransform.sizeDelta = fitSize;
            }
        }
        
        if (activations.sharedSkillData is ISkillData_Instance instanceData) instanceData.Instance = effectTransform;
        return UPDATE_STATUS.Done;
    }

    /// <summary>
    /// This skill does not destroy the spawned object when execution ends.
    /// </summary>
    public override void SkillExecutionEnded(SkillGroupActivationBase groupActivation, byte skillIndex)
    {
    }
}
