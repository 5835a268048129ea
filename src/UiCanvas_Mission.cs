using System;
using System.Collections;
using DG.Tweening;
using Drarofen;
using Prirarix.Base;
using TMPro;
using UI.Sequences.Mission;
using UnityEngine;
using UnityEngine.UI;

public class UiCanvas_Mission : GUIPanel
{
	[SerializeField] private Transform ScrollingContent;
	[SerializeField] private ScrollRect ScrollRect;
	[SerializeField] private UIMissionType1 MissionType1Prefab;
	[SerializeField] private UIMissionType2 MissionType2Prefab;
	[SerializeField] private GameObject RewardPopup;
	[SerializeField] private CoinUIController coinUIController;

	private UIMission currentMission;

	[SerializeField] private GameObject AnchoredObject;

	[SerializeField] private GameObject MissionSetObj;
	[SerializeField] private GameObject MissionSetButton;
	public ClaimRewardPopup claimReward;

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		base.init(args, linkedLoads);
	}

	/// <summary>
	/// Rebuilds the reward popup and the set controls for the current SideQuestSet. Any value other
	/// than 1 or 2 leaves all three objects hidden with no popup.
	/// </summary>
	private IEnumerator ResetUI(float alpha)
	{
		// Waits one frame so the rebuild runs only after show() and base.show() have returned.
		yield return null;

		MissionSetObj.SetActive(false);
		MissionSetButton.SetActive(false);
		AnchoredObject.SetActive(false);
		
		// Destroy completes at the end of the frame. The yield below lets the old popup go before
		// its replacement is instantiated.
		UnityEngine.Object.Destroy(RewardPopup);
		yield return null;
		if (GameConfiguration.Instance.SideQuestSet == 1)
		{
			MissionSetObj.SetActive(false);
			MissionSetButton.SetActive(true);
			AnchoredObject.SetActive(true);
			yield return null;

			RewardPopup = UnityEngine.Object.Instantiate(SequenceManager.Instance.testMonoBehavior.missionRewardSet1, transform);
			RewardPopup.transform.localScale = new Vector3(30, 50, 1);
			RewardPopup.transform.localPosition = new Vector3(1570, 0, 0);
			yield return null;
			RewardPopup.SetActive(false);
		}
		else if (GameConfiguration.Instance.SideQuestSet == 2)
		{
			MissionSetObj.SetActive(true);
			MissionSetButton.SetActive(false);
			AnchoredObject.SetActive(false);
			yield return null;
			RewardPopup = UnityEngine.Object.Instantiate(SequenceManager.Instance.testMonoBehavior.missionRewardSet2, transform);
			RewardPopup.transform.localScale = new Vector3(30, 50, 1);
			RewardPopup.transform.localPosition = new Vector3(1570, 0, 0);
			yield return null;
			RewardPopup.SetActive(false);
		}

		// Alpha is applied last, after up to four frame waits, so it changes only once the rebuild
		// is done.
		GetComponent<AlphaController>().setAlpha(alpha);
	}

	public override void show()
	{
		// Coins are refreshed only when a side-quest set is active, meaning SideQuestSet is
		// non-zero.
		if (GameConfiguration.Instance.SideQuestSet != 0)
		{
			coinUIController.updateUIManual();
		}
		base.show();

		StartCoroutine(ResetUI(1f));
		StartCoroutine(AnimateList());
	}

	// An entry's claim control: PlayerData's claim pass pays every finished mission's reward once.
	public void Claim(UIMission mission)
	{
		currentMission = mission;
		StartCoroutine(AnimateReward());
	}

	/// <summary>
	/// The claim popup is up while the claim pass runs; it shows the coins paid and counts the coin
	/// display up, or goes at once when nothing was left to pay.
	/// </summary>
	private IEnumerator AnimateReward()
	{
		int coin = PlayerData.Save.Coin;
		ClaimRewardPopup popup = Instantiate(claimReward, transform);
		if (RewardPopup != null) RewardPopup.SetActive(true);
		yield return PlayerData.Instance.StartCoroutine(PlayerData.Instance.SyncMissionData());
		currentMission.UpdateUI();
		if (PlayerData.Save.Coin > coin)
		{
			coinUIController.AnimateAdd(coin, PlayerData.Save.Coin - coin);
			popup.onCloseCallback = () => { if (RewardPopup != null) RewardPopup.SetActive(false); };
		}
		else
		{
			Destroy(popup.gameObject);
			if (RewardPopup != null) RewardPopup.SetActive(false);
		}
	}

	// Waits a frame for the entries' layout, then scrolls the list to the active mission.
	private IEnumerator ScrollToActiveMission()
	{
		yield return null;
		if (currentMission == null || ScrollingContent.childCount < 2) yield break;
		int index = currentMission.transform.GetSiblingIndex();
		ScrollRect.verticalNormalizedPosition = 1f - (float)index / (ScrollingContent.childCount - 1);
	}

	/// <summary>
	/// One entry per saved mission, in the save's order, with its listing; the types alternate. The
	/// active mission is the first one still to be played.
	/// </summary>
	private IEnumerator AnimateList()
	{
		var missions = PlayerData.Save.AllMission;
		for (int i = 0; i < missions.Count; i++)
		{
			UIMission entry = i % 2 == 0 ? (UIMission)Instantiate(MissionType1Prefab, ScrollingContent) : Instantiate(MissionType2Prefab, ScrollingContent);
			entry.name = missions[i].Mission.ID;
			entry.ConfigData = ResLoad.instance.FindMissionConfigByID(missions[i].Mission.ID);
			entry.SaveData = missions[i];
			entry.UpdateUI();
			MissionState state = missions[i].state;
			if (currentMission == null && (state == MissionState.UNLOCKED || state == MissionState.INPROGRESS))
				currentMission = entry;
			AnimateScrollItem(entry.gameObject, i * 0.05f);
		}
		yield return ScrollToActiveMission();
	}

	// The entry pops in from nothing after its delay.
	private void AnimateScrollItem(GameObject obj, float delay)
	{
		obj.transform.localScale = Vector3.zero;
		obj.transform.DOScale(Vector3.one, 0.3f).SetDelay(delay).SetEase(Ease.OutSine);
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
		Debug.Log("Updated");
	}

	protected override void animatorEventFinished()
	{
		exit();
	}

	protected override void closing()
	{
	}

	protected override void destroyed()
	{
	}
}
