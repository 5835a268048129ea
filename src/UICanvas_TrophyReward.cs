/*
 * Panel that receives an array of TrophyInfo through init and, in show, lists each as a copy of a
 * template entry with its name, count and sprite; once its animator event finishes it calls exit.
 */
using Prirarix;
using Prirarix.Base;
using Structs;
using TMPro;
using UnityEngine;

public class UICanvas_TrophyReward : GUIPanel
{
	public RectTransform RewardLayout;

	public TrophyRewardTemplate rewardTemplate;

	[System.NonSerialized]
	private TrophyInfo[] rewards;

	// args[0]: the rewards to show, as TrophyInfo[].
	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
		// args[0] must be a TrophyInfo[]; any other type throws InvalidCastException.
		rewards = (TrophyInfo[])args[0];
	}

	// One entry per reward in RewardLayout, made from rewardTemplate.
	public override void show()
	{
		// Entries are never cleared, so each call to show adds another full set.
		foreach (TrophyInfo reward in rewards)
		{
			TrophyRewardTemplate entry = Instantiate(rewardTemplate, RewardLayout);
			entry.title.text = reward.name;
			entry.basicRewardCount.text = reward.count.ToString();
			entry.basicReward.sprite = reward.sprite;
			// The premium part is always hidden; only the basic reward is filled.
			entry.premiumHolder.gameObject.SetActive(false);
			// Copies take the template's active state, so each is switched on here.
			entry.gameObject.SetActive(true);
		}
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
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

	public UICanvas_TrophyReward()
	{
	}

	public class TrophyInfo
	{
		public string name;

		public int count;

		public Sprite sprite;
	}
}
