/*
 * Holds a character's customization setup as a ScriptableObject asset: slots and their choices,
 * the color sets per choice, conflict flags between body part categories, and pairs of mesh LODs.
 * The lookup methods scan these arrays linearly and return the first match or a default value.
 * FillCustomizationChoicesToBytes copies the equipped choice and color indexes from save values
 * into caller-owned sbyte buffers, and CustomizationBytesToChoicesArrays reads such buffers back
 * into int arrays. Both walk the pairs from GetCharacterColorSaveValues with the same matching
 * against customizationSlots, so the buffer positions one writes are the positions the other
 * reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prirarix.UserDataHandling;
using Enums;

[CreateAssetMenu(menuName = "SO/Renderer/Character")]
public class CharacterRendererAsset : ScriptableObject
{
	public Character targetCharacter;
	public Material overrideMaterial;

	/// <summary>
	/// Looked up by category in GetConflictsForCategory, and only the first entry for a category
	/// counts.
	/// </summary>
	public CustomizationSlotConflicts[] customizationSlotConflicts;

	[Tooltip("List all body part categories as individual slots"), CustomContextMenu("Validate", 700, 400, 1)]
	public CustomizationSlot[] customizationSlots;
	[Tooltip("List matches as pairs of high and low quality meshes"), CustomContextMenu("Fill Missing", 700, 400, 0)]
	public MeshLods[] meshLods;

	[Serializable]
	public struct CustomizationSlotConflicts
	{
		public CustomizationPartCategory category;
		[EnumMask] public CustomizationPartCategoryFlags conflicts;
	}

	[Serializable]
	public struct CustomizationSlot
	{
		public CustomatizationType slot;
		// Which index is equipped by default
		public IntValues choiceIndexEquippedSaveValue;
		public IntValues colorIndexEquippedSaveValue;
		public ResLoad.Images iconEnum;
		public List<CustomizationSlotChoice> choices;
	}

	[Serializable]
	public struct CustomizationSlotChoice
	{
		public ResLoad.DataTextures iconEnum;
		public bool sharedSkinColor;
		public Colors[] colorChoices;
		/// <summary>
		/// Each body part here adds its category's conflict flags in GetConflictsForChoice, and its
		/// mesh is searched in FindMeshLod.
		/// </summary>
		public List<BodyPart> combineSkinnedMeshes;
	}

	[Serializable]
	public struct Colors
	{
		public Structs.Value unlockPrice;
		public IntValueFlag unlockedSaveValue;
		[Space]
		public Color32 color1;
		public Color32 color2;
		public Color32 color3;

		public Colors(Color32 color1, Color32 color2, Color32 color3, Structs.Value unlockPrice = default, IntValueFlag unlockedSaveValue = IntValueFlag.None)
		{
			this.unlockPrice = unlockPrice;
			this.unlockedSaveValue = unlockedSaveValue;
			this.color1 = color1;
			this.color2 = color2;
			this.color3 = color3;
		}

		public Colors(Color32 color1, Structs.Value unlockPrice = default, IntValueFlag unlockedSaveValue = IntValueFlag.None)
		{
			this.unlockPrice = unlockPrice;
			this.unlockedSaveValue = unlockedSaveValue;
			this.color1 = color1;
			// A single-color set fills the other two channels with black.
			color2 = Color.black;
			color3 = Color.black;
		}
	}

	[Serializable]
	public struct BodyPart
	{
		public CustomizationPartCategory category;
		public Mesh mesh;
		public Texture texture;
		/// <summary>
		/// Not saved with the asset, so colors only come from a constructor at runtime; the
		/// three-argument constructor leaves them default.
		/// </summary>
		[NonSerialized]
		public Colors colors;

		public BodyPart(CustomizationPartCategory category, Mesh mesh, Texture texture, Colors colors)
		{
			this.category = category;
			this.mesh = mesh;
			this.texture = texture;
			this.colors = colors;
		}

		public BodyPart(CustomizationPartCategory category, Mesh mesh, Texture texture)
		{
			this.category = category;
			this.mesh = mesh;
			this.texture = texture;
			colors = default;
		}
	}

	[Serializable]
	public struct MeshLods
	{
		public Mesh lod0;
		public Mesh lod1;

		public MeshLods(Mesh lod0, Mesh lod1)
		{
			this.lod0 = lod0;
			this.lod1 = lod1;
		}
	}


	/// <summary>
	/// Combines the conflict flags of every body part's category with bitwise OR, so repeated
	/// categories add nothing and an empty list gives None.
	/// </summary>
	public CustomizationPartCategoryFlags GetConflictsForChoice(CustomizationSlotChoice choice)
	{
		CustomizationPartCategoryFlags newConflicts = CustomizationPartCategoryFlags.None;
		for (int i = 0; i < choice.combineSkinnedMeshes.Count; i++)
		{
			newConflicts |= GetConflictsForCategory(choice.combineSkinnedMeshes[i].category);
		}

		return newConflicts;
	}

	public CustomizationPartCategoryFlags GetConflictsForCategory(CustomizationPartCategory category)
	{
		for (int i = 0; i < customizationSlotConflicts.Length; i++)
		{
			if (customizationSlotConflicts[i].category == category)
			{
				return customizationSlotConflicts[i].conflicts;
			}
		}

		return CustomizationPartCategoryFlags.None;
	}

	/// <summary>
	/// Returns the first match across all slots and choices. The LOD pair is picked by the mesh's
	/// position k inside its own choice's list, and that same k is returned as index. With no
	/// match, index is 0 and both meshes are null.
	/// </summary>
	public MeshLods FindMeshLod(Mesh mesh, out int index)
	{
		CustomizationSlotChoice choice;
		for (int i = 0; i < customizationSlots.Length; i++)
		{
			for (int j = 0; j < customizationSlots[i].choices.Count; j++)
			{
				choice = customizationSlots[i].choices[j];
				for (int k = 0; k < choice.combineSkinnedMeshes.Count; k++)
				{
					if (choice.combineSkinnedMeshes[k].mesh == mesh)
					{
						index = k;
						return meshLods[k];
					}
				}
			}
		}

		index = default;
		return default;
	}

	/// <summary>
	/// Linear search where the first match wins; a missing slot returns a default struct whose
	/// choices list is null.
	/// </summary>
	public CustomizationSlot FindCustomizationSlot(CustomatizationType slot)
	{
		for (int i = 0; i < customizationSlots.Length; i++)
		{
			if (customizationSlots[i].slot == slot)
			{
				return customizationSlots[i];
			}
		}

		return default;
	}

	public unsafe void FillCustomizationChoicesToBytes(sbyte* slotIndexes, sbyte* colorIndexes, int maxCount, int maxErrorsToPrint = 1)
	{
		Debug.Assert(slotIndexes != null);
		Debug.Assert(colorIndexes != null);
		Debug.Assert(maxCount > 0);
		var errorCount = 0;

		var getCharacterColorSaveValues = targetCharacter.GetCharacterColorSaveValues();
		var slotIndexIndex = 0;
		for (var i = 0; i < getCharacterColorSaveValues.Length; i++)
		{
			// A pair that does not match the slot at slotIndexIndex is skipped without advancing
			// slotIndexIndex, so later pairs can still line up. For example, pairs A,B,C against
			// slots A,C: A fills position 0, B counts as a mismatch, and C fills position 1. Once
			// every slot has been matched, this check stops and any remaining pairs are written
			// unchecked.
			if (slotIndexIndex < customizationSlots.Length && getCharacterColorSaveValues[i].Item1 != customizationSlots[slotIndexIndex].choiceIndexEquippedSaveValue)
			{
				// something is wrong
				if (errorCount < maxErrorsToPrint)
					Debug.LogError($"Mismatch {getCharacterColorSaveValues[slotIndexIndex].Item1} {customizationSlots[slotIndexIndex].choiceIndexEquippedSaveValue} {targetCharacter} index {slotIndexIndex}");
				errorCount += 1;
				continue;
			}

			var equippedIndex = IntValueController.GetValue(getCharacterColorSaveValues[i].Item1);

			// Positions at or past maxCount are still counted but not written. The cast to sbyte
			// keeps only the low 8 bits, so values outside -128..127 wrap.
			if (slotIndexIndex < maxCount)
				slotIndexes[slotIndexIndex] = (sbyte)equippedIndex;

			var colorIndex = IntValueController.GetValue(getCharacterColorSaveValues[i].Item2);

			// -1 means shared with default character skin color
			if (slotIndexIndex < maxCount)
			{
				colorIndexes[slotIndexIndex] = (sbyte)colorIndex;
			}

			slotIndexIndex += 1;
		}

		// Reports the full total, since the per-mismatch log stops after maxErrorsToPrint.
		if (errorCount != 0)
			Debug.LogError($"FillCustomizationChoicesToBytes had {errorCount} mismatches");
	}

	/// <summary>
	/// Reverses FillCustomizationChoicesToBytes. The same pair walk decides which buffer positions
	/// are read, and the bytes are widened into new int arrays of length maxCount. Positions the
	/// walk never reaches stay 0, and save values are only used for matching here, never read for
	/// indexes.
	/// </summary>
	public unsafe void CustomizationBytesToChoicesArrays(sbyte* slotIndexes, sbyte* colorIndexes, int maxCount, out int[] slotChoiceIndexes, out int[] colorChoiceIndexes, int maxErrorsToPrint = 1)
	{
		Debug.Assert(slotIndexes != null);
		Debug.Assert(colorIndexes != null);
		Debug.Assert(maxCount > 0);
		var errorCount = 0;

		slotChoiceIndexes = new int[maxCount];
		colorChoiceIndexes = new int[maxCount];

		var getCharacterColorSaveValues = targetCharacter.GetCharacterColorSaveValues();
		var slotIndexIndex = 0;
		for (var i = 0; i < getCharacterColorSaveValues.Length; i++)
		{
			if (slotIndexIndex < customizationSlots.Length && getCharacterColorSaveValues[i].Item1 != customizationSlots[slotIndexIndex].choiceIndexEquippedSaveValue)
			{
				// something is wrong
				if (errorCount < maxErrorsToPrint)
					Debug.LogError($"Mismatch {getCharacterColorSaveValues[slotIndexIndex].Item1} {customizationSlots[slotIndexIndex].choiceIndexEquippedSaveValue} {targetCharacter} index {slotIndexIndex}");
				errorCount += 1;
				continue;
			}

			if (slotIndexIndex < maxCount)
			{
				var equippedIndex = (int)slotIndexes[slotIndexIndex];
				slotChoiceIndexes[slotIndexIndex] = equippedIndex;

				// -1 means shared with default character skin color
				colorChoiceIndexes[slotIndexIndex] = colorIndexes[slotIndexIndex];
			}

			slotIndexIndex += 1;
		}

		if (errorCount != 0)
			Debug.LogError($"CustomizationBytesToChoicesArrays had {errorCount} mismatches");
	}
}
