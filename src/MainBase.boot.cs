// MainBase's other part: the members that Main, MainBase and the boot's classes read.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Prirarix.Base;

public abstract partial class MainBase
{
	/// <summary>
	/// The as-cast gives null when _instance is a MainBase that is not a Main.
	/// </summary>
	public static Main instance
	{
		get
		{
			return _instance as Main;
		}
	}

	public static bool FixedDelta = false;
	/// <summary>
	/// A step of 0.02 seconds is 50 steps per second.
	/// </summary>
	public static float fixedDeltaTime = 0.02f;

	[NonSerialized]
	public GAMESTATE gameState = GAMESTATE.None;
	[NonSerialized]
	public bool IsInMenu;
	[NonSerialized]
	public bool destroyMode;
	[NonSerialized]
	public int level;
	[NonSerialized]
	public int levelVariant;
	[NonSerialized]
	public bool useAdvertising = true;
	[NonSerialized]
	public float totalPlayBackgroundRemaining;
	[NonSerialized]
	public int appReviewScore;
	[NonSerialized]
	public Prirarix.Localization.REVIEW_STATES appReviewState;
	[NonSerialized]
	public int appReviewCount;
	[NonSerialized]
	public int adsChallengeProgress;

	[NonSerialized]
	public AdPlacement currentAdPlacement;
	[NonSerialized]
	public string currentAdPlacementString;
	[NonSerialized]
	public int currentAdSource;
	[NonSerialized]
	public AdToWatch errorAdQueued;

	/// <summary>
	/// LevelLoading_IsDone treats a null handle as loading finished.
	/// </summary>
	protected Coroutine LevelLoading_CoroutineHandle;
	protected float timeUnder30;
	protected float timeUnder20;

	[NonSerialized]
	public RunValueClearer runValueClearer = new RunValueClearer();

	public RuntimeStatisticsBase runValues
	{
		get
		{
			return this.RuntimeStatisticsBaseValues;
		}
	}

	public class RunValueClearer
	{
		public bool ClearingDoneSinceClearingStarted()
		{
			// Both None and Done count as cleared; any other status returns false.
			RuntimeStatisticsBase.RunValueCleanerStatus status = MainBase._instance.RuntimeStatisticsBaseValues.cleanerStatus;
			return status == RuntimeStatisticsBase.RunValueCleanerStatus.None || status == RuntimeStatisticsBase.RunValueCleanerStatus.Done;
		}
	}

	private void InstantiateJobSystem()
	{
		JobQueue.inst = new JobQueue();
	}

	private void HandleLog(string condition, string stackTrace, LogType type)
	{
		// Only exceptions are sent to the server; errors, warnings and plain logs are not.
		if (type == LogType.Exception)
			SendErrorMessageToServer(condition, stackTrace);
	}

	private void HandleLowMemory()
	{
		// The sound-effect cache is cleared before GC.Collect so that the collection can include
		// those clips if nothing else holds them.
		this.ClearUnusedAudioClips();
		GC.Collect();
	}

	public void ClearUnusedAudioClips()
	{
		if (ResLoad.instance != null && ResLoad.instance.soundEffectClips != null)
			ResLoad.instance.soundEffectClips.Clear();
	}

	protected bool LevelLoading_IsDone()
	{
		return LevelLoading_CoroutineHandle == null;
	}

	public void LoadLoadingLevel(string arg)
	{
		// The argument is not used; every call reloads the level.
		this.ReloadLevel();
	}

	public void LoadMenuScene(GAMESTATE state)
	{
		// The state is set first, then MenuLoading(true) runs as a coroutine on this object.
		this.SetGameState(state);
		this.StartCoroutine(this.MenuLoading(true));
	}

	public float getLevelRunningConfigValue(int configId)
	{
		// Values are stored per id under "levelRunningConfig_" plus the id. For example, id 3
		// reads levelRunningConfig_3, and an id never saved gives 0.
		return PlayerPrefs.GetFloat("levelRunningConfig_" + configId, 0f);
	}

	protected void AdResultFailed(int errorCode, string errorMsg)
	{
		Debug.LogWarning("Ad failed (" + errorCode + "): " + errorMsg);
		// Logs the failure, then passes the code and message to FailedToStartAd with both flags
		// true.
		this.FailedToStartAd(true, true, errorCode, errorMsg);
	}

	protected void ThreadRun_afterJobs(JobQueue.JobBase job)
	{
		(job as JobQueueJobs.MethodCall).getRunnable()();
	}

	protected void AddAdsChallengeProgress()
	{
		this.adsChallengeProgress++;
	}

	public static void Pause(float timeScale, bool killSlomo)
	{
		// killSlomo turns slow motion off before the new time scale applies; a scale of 0 stops
		// scaled time and 1 is normal speed.
		if (killSlomo && _instance != null)
			_instance.slowTime = false;
		Time.timeScale = timeScale;
	}
}
