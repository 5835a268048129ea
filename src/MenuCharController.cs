/*
 * Menu component holding the player instance, a character-model controller, a teleport-slot
 * animator, MEC coroutine handles for prefab loading, entrance animations and a position swap, and
 * effect pools keyed by int. Input is allowed only while the cached home panel exists and reports
 * that it allows input.
 */
using System;
using UnityEngine;
using MEC;
using static JobQueue;
using System.Collections.Generic;
using static PlayerData;
using Prirarix.Base;

public class MenuCharController : MonoBehaviour
{
	public Transform playerInstance { get; private set; }

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void LoadMenuCharacter()
	{
	}

	public void ResetCharacters(bool recreateSameBGChars = false)
	{
	}

	public void Testing_SetCharacter(Enums.Character characterToSet)
	{
	}

	public MainCharacterController GetCharacter(Enums.Character character)
	{
		return null;
	}

	private JobBase CreateMenuEffectPool(ResLoad.EffectPrefabs effect, short count)
	{
		return null;
	}

	private IEnumerator<float> LoadMenuPrefabs()
	{
		return null;
	}

	public EffectPlayer PlayMenuEffect(ResLoad.EffectPrefabs effectType, Vector3 pos)
	{
		return null;
	}

	public void CancelEntranceAnims()
	{
	}

	public void PlayEntranceAnims()
	{
	}

	private IEnumerator<float> EntranceAnimsHandler()
	{
		return null;
	}

	/// <summary>
	/// False while homePanel is unset or destroyed, since Unity objects convert to false then;
	/// otherwise returns the home panel's own AllowInput.
	/// </summary>
	public bool AllowInput
	{
		get
		{
			return this.homePanel && this.homePanel.AllowInput;
		}
	}

	public void TryEnableCharacterButtons(bool enable)
	{
	}

	public float FidgetAnimTime;

	private float m_AnimTimer;

	public Animator characterTeleportSlots;

	public MainCharacterController charModels;

	[NonSerialized]
	private CoroutineHandle swapPositionHandle;

	[NonSerialized]
	public CoroutineHandle menuPrefabLoadHandle;

	[NonSerialized]
	public CoroutineHandle entranceAnimsHandle;

	[NonSerialized]
	private Dictionary<int, ObjectPool> menuEffectPools = new Dictionary<int, ObjectPool>();

	/// <summary>
	/// Const fields are compile-time constants and never serialized; these name the teleport-out
	/// and teleport-in effects.
	/// </summary>
	[NonSerialized]
	public const ResLoad.EffectPrefabs teleportOutEffect = ResLoad.EffectPrefabs.Effect_Teleport_Out;

	[NonSerialized]
	public const ResLoad.EffectPrefabs teleportInEffect = ResLoad.EffectPrefabs.Effect_Teleport_In;

	[NonSerialized]
	private UiCanvas_Home homePanel;
}
