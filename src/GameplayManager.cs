using UnityEngine;

// Ends a mission run: records the stars earned for the mission and ends the run, which saves it and shows its result.
public class GameplayManager : MonoBehaviour
{
	public void GameEnd(bool win, bool saveResult, string missionId)
	{
		if (saveResult)
		{
			PlayerData.Instance.SetRecentPlayedMission(missionId, win ? DataCenter.Instance.missionStars : 0);
		}
		LevelController.instance.RunEnded(win ? Analytics.GAME_RESULT.mission_complete : Analytics.GAME_RESULT.mission_failed);
	}
}
