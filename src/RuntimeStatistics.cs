/*
 * Sealed per-run statistics object over RuntimeStatisticsBase, holding play mode, multiplayer race
 * data, timing values and popup flags. It is reached through the static instance property, which
 * reads it from MainBase.instance. It owns Trivia and UltraMission sub-objects.
 */
using System.Collections.Generic;
using Prirarix.Base;

public sealed class RuntimeStatistics : RuntimeStatisticsBase
{
	/// <summary>
	/// The values are byte-backed, and None is 0, so new MultiplayerResult array entries start as
	/// None.
	/// </summary>
	public enum MultiplayerResult : byte
	{
		None = 0,
		win = 1,
		qualified = 2,
		lose = 3,
		quit = 4,
		podium = 5
	}

	public Enums.PLAYMODE PlayMode;
	public int FreeRunDistanceTargetsCompleted;
	public Enums.LevelStartType levelStartType;
	public Enums.Site levelStartingSite;
	
	public byte multiplayerLapID;
	public byte multiplayerLocationIndex;
	public short multiplayerRaceId;
	public int multiplayerRunsDuration;
	public List<byte> multiplayerPlacements;
	public MultiplayerResult[] multiplayerResults;
	public int[] multiplayerKeepRunningUsed;
	public float lastMultiplayerOpponentScore;
	public bool multiplayerQualified;
	public GUIPANEL multiplayerStartedFromPanel;
	
	public float loadTimeSeconds;
	public float raceTime;
	public int likeCountBeforeRace;
	public Prirarix.UserDataHandling.IntValueFlag nextRace;
	public bool outOfTicketsPopupShown;

	public static RuntimeStatistics instance
	{
		get
		{
			// Returns null while MainBase.instance is null, because this class does not store the
			// object itself.
			return MainBase.instance == null ? null : MainBase.instance.RuntimeStatisticsValues;
		}
	}

	public bool completed;
	public Trivia currentTrivia = new Trivia();
	private UltraMission ultraMission = new UltraMission();

	public class Trivia
	{
		public bool presentedInMainMenu;
	}

	public class UltraMission
	{
		public ChallengeStatus status;
		public bool freeStuff;
	}

	/// <summary>
	/// Returns the same instance on each call, so changes made through it persist in this object.
	/// </summary>
	public UltraMission GetUltraMission()
	{
		return ultraMission;
	}

	public bool FreeStuffIsMission()
	{
		return ultraMission.freeStuff;
	}

	public bool CurrentSceneNeedsWorldReset()
	{
		return completed;
	}

	public override void SaveAndClearRuntimeStatistics(bool clear, bool negateFromSave)
	{
	}

	public void ClearCurrentMultiplayerStatistics(bool clearQualifierIndex)
	{
	}

	/// <summary>
	/// Returns false in any state.
	/// </summary>
	public bool IsLastQualifier()
	{
		return default(bool);
	}
}
