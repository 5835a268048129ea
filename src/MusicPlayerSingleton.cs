using System.Collections.Generic;
using UnityEngine;

// The race session: the local runner and the others, the race clock start, the music players and the mode flags the HUD reads.
public class MusicPlayerSingleton : MonoBehaviour
{
	public static MusicPlayerSingleton Instance { get; private set; }

	public Handler ProfileHandler = new Handler();
	public JobPlayer CurrentPlayer;
	// Below zero until the race starts.
	public float TimeStart = -1f;
	public GM_MusicPlayer musicPlayerGame;
	public GM_MusicPlayer musicPlayerMenu;
	public StatsSaver StatsSaver = new StatsSaver();
	public bool IsMultiplayer;
	public bool IsChallengeMode;
	public MissionListing CurrentGeneratedMission;
	public bool isNewLongestDistance;
	public List<JobPlayer> allPlayers = new List<JobPlayer>();
	public List<JobPlayer> allLivePlayers = new List<JobPlayer>();

	private void Awake()
	{
		Instance = this;
	}

	public class Handler
	{
		public PlayerProfile Profile = new PlayerProfile();
	}

	public class PlayerProfile
	{
		public Enums.Powerups ActivePowerUp;
	}
}
