/*
 * Per-character model data: prefab, height, materials, animator controllers, hit settings and
 * per-vehicle stunt overrides. Both lookups scan stuntClipOverrides linearly and use the first
 * entry whose vehicle type matches.
 */
using System;
using UnityEngine;
using Enums;

public class CharacterModelAsset : SwappableBodyPartsModelAsset
{
	public GameObject model;
	public float characterHeight;

	[Space]
	public ResLoad.EffectPrefabs shockwaveEffect;
	public float hitZModifier;

	[Space]
	public Material defaultMat;
	public Material capeMat;
	public Material goldenMat;
	public Texture scooterTexture;

	[Space]
	public RuntimeAnimatorController runController;
	public RuntimeAnimatorController vehicleController;
	public AnimationClip customHitAnim;
	public GameObject hitWeapon;

	[Space]
	public StuntVehicleClips[] stuntClipOverrides;

	[Serializable]
	public struct StuntVehicleClips
	{
		public VehicleType vehicleType;
		public AnimationClip[] stuntClipOverrides;
		public string[] stuntTriggers;
	}


	/// <summary>
	/// Returns null when no entry has this vehicle type, so callers must check before using the
	/// clips.
	/// </summary>
	public AnimationClip[] GetStuntClipOverrides(VehicleType vehicleType)
	{
		for (int i = 0; i < stuntClipOverrides.Length; i++)
		{
			if (stuntClipOverrides[i].vehicleType == vehicleType)
			{

				return stuntClipOverrides[i].stuntClipOverrides;
			}
		}

		return null;
	}

	public string GetStuntTrigger(VehicleType vehicleType, int stuntId)
	{
		for (int i = 0; i < stuntClipOverrides.Length; i++)
		{
			if (stuntClipOverrides[i].vehicleType == vehicleType)
			{
				// stuntId indexes the matched entry's triggers and throws if it is past the end.
				return stuntClipOverrides[i].stuntTriggers[stuntId];
			}
		}
		// With no matching vehicle, the first trigger of the first entry is returned, so the array
		// needs at least one entry with at least one trigger.
		return stuntClipOverrides[0].stuntTriggers[0];
	}
}
