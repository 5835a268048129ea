/*
 * Holds equipped items, linked item stats, per-skill enable bits and runtime stat values, with
 * virtual Equip, UnequipAndReplace and Unequip methods for subclasses to override. As written, the
 * queries return neutral answers: GetActiveStatValue gives 0, and IsItemEquipped and IsSkillActive
 * give false.
 */
using Prirarix.Base;
using Prirarix.Input;
using Prirarix.Skills;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemsDataCollectorBase {

   public List<ItemAsset> EquippedItems= new List<ItemAsset>();
   public ItemAssetBase.ItemStat[] linkedStats;

   /// <summary>
   /// NonSerialized keeps skillsEnabled out of Unity serialization, so it starts null.
   /// </summary>
   [System.NonSerialized]
   public BitArray skillsEnabled = null;
   private ActiveStats[] RuntimeStats = null;

   /// <summary>
   /// Pairs a stat type with its computed value; RuntimeStats holds these.
   /// </summary>
   public class ActiveStats {
      public STATTYPE statType;
      public float CalculatedValue;
   }

   public virtual void Equip(ItemAsset item) {
   }

   public virtual void UnequipAndReplace( ItemAsset itemAssetToRemove, ItemAsset itemAssetToAdd) {
   }

   public virtual void Unequip(GLOBALTYPE globalType) {
   }

   public void RecalculateStats() {
   }

   public void ModifyStatValue(STATTYPE statType, ModifyStatSkill.Action action, float value) {
   }

   public float GetActiveStatValue(STATTYPE statType, bool printWarning=true) {
      return 0f;
   }

   public bool IsItemEquipped(GLOBALTYPE globalType) {
      return false;
   }

   public void EnableSkillToggle(bool toggleSkillsRuntime, System.Object obj, params SKILLTYPE[] alwaysEnabledSkills) {
   }

   private void ResetSkillToggleValues(bool resetToNull, SKILLTYPE[] alwaysEnabledSkills) {
   }

   public void ToggleSkill(SKILLTYPE skillType, bool enable) {
   }

   public bool IsSkillActive(SKILLTYPE skillType) {
      return  false;
   }
}
