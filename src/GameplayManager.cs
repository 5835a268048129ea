using UnityEngine;

// Ends a mission run: records the stars earned for the mission and returns to the menu.
public class GameplayManager : MonoBehaviour
{
	public void GameEnd(bool win, bool saveResult, string missionId)
	{
		if (saveResult)
		{
			PlayerData.Instance.SetRecentPlayedMission(missionId, win ? DataCenter.Instance.missionStars : 0);
		}
		Main.instance.loadMenuMissionCompleted();
	}
}
