using System;
using System.Collections;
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
	}

	private IEnumerator AnimateReward()
	{
		yield break;
	}

	private IEnumerator ScrollToActiveMission()
	{
		yield break;
	}

	private IEnumerator AnimateList()
	{
		return null;
	}

	private void AnimateScrollItem(GameObject obj, float delay)
	{
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
		Debug.Log("Updated");
	}

	protected override void animatorEventFinished()
	{
	}

	protected override void closing()
	{
	}

	protected override void destroyed()
	{
	}
}
