/*
 * Holds per-character settings (unlock save flag, name, icons, audio, copy source, default
 * accessory) and groups of animation clips, with lookup methods over them. Each per-character
 * getter indexes Characters directly by the enum's integer value, so the array order must follow
 * the Character enum, and a value outside the array throws. Animation clips are found by a linear
 * search across all groups.
 */
using System;
using UnityEngine;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using static ResLoad;
using Enums;

public class CharacterInfoAsset : ScriptableObject
{

	public GLOBALTYPE myType;

	[Header("Characters index must be same value as Enums.Character for now, and sequentially ordered starting from Robber")]
	// Cached in Character.cs because these values won't need to change after runtime
	[Space, Header("Unlocking values and requirements (new)")]
	public CharacterInfo[] Characters;

	public AnimationClipInfos[] animationClipInfos;

	/// <summary>
	/// Every getter below uses (int)character as the array index: a Character whose value is 2
	/// reads Characters[2], whatever that entry's own Character field holds.
	/// </summary>
	public IntValueFlag GetCharacterUnlockSaveValue(Character character) { return Characters[(int)character].UnlockSaveValue; }
	public string GetCharacterName(Character character) { return Characters[(int)character].CharacterName.AsString(); }
	public Sprite GetCharacterIcon(Character character) { return GetImage(Characters[(int)character].characterIcon); }
	public AsyncLoad GetCharacterIconAsync(Character character) { return GetImageAsync(Characters[(int)character].characterIcon); }
	public Images GetCharacterImage(Character character) { return Characters[(int)character].characterIcon; }
	public Sprite GetCharacterLockedIcon(Character character) { return GetImage(Characters[(int)character].characterIconHidden); }
	/// <summary>
	/// The accessory value is cast to UnlockType by its number, so the two enums' numbering must
	/// line up for this to give the intended type.
	/// </summary>
	public UnlockType GetCharacterUnlockType(Character character) { return (UnlockType)Characters[(int)character].defaultAccessory; }
	public IntValues GetCharacterIntoPoolTimerSaveValue(Character character) { return Characters[(int)character].defaultAccessory.IntoPoolTimerSaveValue(); }
	public int GetCharacterIntoPoolAfterHours(Character character) { return Characters[(int)character].defaultAccessory.HoursToGoIntoPool(); }
	public int GetCharacterUnlockPrice(Character character) { return Characters[(int)character].defaultAccessory.Price(); }
	public AudioEffectClips GetCharacterSelectAudio(Character character) { return Characters[(int)character].CharacterSelectAudio; }
	public AudioEffectClips GetCharacterSpecialJumpAudio(Character character) { return Characters[(int)character].CharacterSpecialJumpAudio; }
	public AudioEffectClips GetCharacterFallAudio(Character character) { return Characters[(int)character].CharacterFallAudio; }
	/// <summary>
	/// Scans every group and every clip in order and returns the first clip whose type matches, so
	/// if a type appears twice the earliest entry wins; returns null when nothing matches.
	/// </summary>
	public AnimationClip GetAnimationClip(AnimationClipType animationClipType)
	{
		for (int i = 0; i < animationClipInfos.Length; i++)
		{
			for (int j = 0; j < animationClipInfos[i].animClipInfos.Length; j++)
			{
				if (animationClipInfos[i].animClipInfos[j].animationClipType == animationClipType)
				{
					return animationClipInfos[i].animClipInfos[j].animationClip;
				}

			}
		}

		return null;
	}

	/// <summary>
	/// True when the entry names another character to copy values from, that is, when
	/// CopyValuesFrom is anything other than Character.None.
	/// </summary>
	public bool IsCopy(Character character)
	{
		bool isCopy = Characters[(int)character].CopyValuesFrom != Character.None;
		return isCopy;
	}

	public CharacterInfo GetCharacterInfo(Character character)
	{
		return Characters[(int)character];
	}

	[Serializable]
	public struct CharacterInfo
	{
		public Character Character;
		public IntValueFlag UnlockSaveValue; // Needs to be handled in a special manner for the favourite option in the medal ui
		public CharacterModelAsset characterModelAsset;
		public Loc.ID CharacterName;
		public ResLoad.Images characterIcon;
		public ResLoad.Images characterIconHidden;
		public AudioEffectClips CharacterSelectAudio;
		public AudioEffectClips CharacterSpecialJumpAudio;
		public AudioEffectClips CharacterFallAudio;
		/// <summary>
		/// Character.None means this entry keeps its own values; IsCopy tests this field.
		/// </summary>
		public Character CopyValuesFrom;
		public AccessoryType defaultAccessory; // Copy of the default accessory that goes with character, is copied to the players data
	}

	/// <summary>
	/// One group of type-to-clip pairs searched by GetAnimationClip; groups have no key of their
	/// own, so a clip type is looked up across all of them.
	/// </summary>
	[Serializable]
	public struct AnimationClipInfos
	{
		public AnimClipInfo[] animClipInfos;
	}

	[Serializable]
	public struct AnimClipInfo
	{
		public AnimationClipType animationClipType;
		public AnimationClip animationClip;
	}
}
