/*
 * Item asset data: per-stat values, the skill groups run for item actions, localized name and
 * description ids, and skill types that are always enabled. Lookups index stats by stat type and
 * scan skill groups by action.
 */
using System;
using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;
namespace Prirarix.Skills;

[CreateAssetMenu(menuName = "Prirarix/Skill/Item", fileName = "ItemAsset")]
public class ItemAssetBase : ExtendedStructArrayScriptableObject
{
    [HideInInspector] public ItemStat[] stats;
    [HideInInspector] public List<SkillGroup> SkillGroups;
    
    [Serializable] public struct ItemStat
    {
        public STATTYPE statType;
        public LevelableFloat value;
        public ModifyStatSkill.Action modifyStatAction;
    }
    
    [Space] public GLOBALTYPE globalType;
    public Loc.ID itemName;
    public Loc.ID itemDescription;
    [Tooltip("These skills override item name, desc, etc. with them and will always execute as a normal skill execution instead.")]
    public SKILLTYPE[] alwaysEnabledSkills;

    /// <summary>
    /// stats must be ordered by STATTYPE value, since the enum's byte value is the array index;
    /// TryGetStatFlatValue indexes the same way without a guard.
    /// </summary>
    public ItemStat GetStatValues(STATTYPE statType) => stats[(byte)statType];
    public float TryGetStatFlatValue(STATTYPE statType, int level = 0) => stats[(byte)statType].value.GetValueAtLevel(level);

    /// <summary>
    /// Linear scan from startIndex that returns the first group with the action, or -1; passing a
    /// previous hit plus one finds the next such group.
    /// </summary>
    public int GetSkillGroupIndex(ITEMACTION actionType, int startIndex)
    {
        var skillGroups = SkillGroups;
        for (int skillGroupIndex = startIndex, count = SkillGroups.Count; skillGroupIndex < count; ++skillGroupIndex)
        {
            if (skillGroups[skillGroupIndex].Action == actionType)
            {
                return skillGroupIndex;
            }
        }
        return -1;
    }

    public SkillGroup GetSkillGroup(ITEMACTION actionType)
    {
        int index = GetSkillGroupIndex(actionType, 0);
        return index >= 0 ? SkillGroups[index] : null;
    }
}
