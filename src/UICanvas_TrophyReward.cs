using Prirarix;
using Prirarix.Base;
using Structs;
using TMPro;
using UnityEngine;

public class UICanvas_TrophyReward : GUIPanel
{
	public RectTransform RewardLayout;

	public TrophyRewardTemplate rewardTemplate;

	public override void init(object[] args, AsyncLoad[] linkedLoads)
	{
	}

	public override void show()
	{
	}

	public override void updateUI(GUIPANELUPDATEACTION updateAction)
	{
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

	public UICanvas_TrophyReward()
	{
	}

	/// <summary>
	/// Holds one trophy's name, count and sprite. As a class, every reference to an entry shares
	/// the same instance.
	/// </summary>
	public class TrophyInfo
	{
		public string name;

		public int count;

		public Sprite sprite;
	}
}
