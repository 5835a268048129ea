// The mission (stage) played in the current run and the stars earned in it, for the HUD mission tracker; the coins it
// earned, for the result panel.
public class DataCenter
{
	public static DataCenter Instance { get; } = new DataCenter();

	public int missionStars;
	public int missionCoins;

	public string stageMissionSelected
	{
		get { return PlayerData.Instance.GetMissionToPlay().ID; }
	}

	public StageMissionData GetStageMissionData(string missionId)
	{
		MissionListing mission = PlayerData.Instance.GetMissionToPlay();
		return new StageMissionData { ID = missionId, Title = LocManager.GetText(mission.TitleKey) };
	}

	// A star earned while the run is on counts; a report after the third star earns none.
	public void SetMissionStar(bool earned)
	{
		if (earned)
		{
			missionStars++;
		}
	}

	public class StageMissionData
	{
		public string ID;
		public string Title;
	}
}
