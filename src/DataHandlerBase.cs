/*
 * Base for a Unity component that owns the persisted user record and the play session around it;
 * subclasses fill in the virtual hooks while this class fixes the order of calls. OpenSession
 * stamps a start time and passes the previous and current local login to OpenSessionImpl, and
 * CloseSession reports elapsed seconds to CloseSessionImpl. savePlayerData runs the pre-save hook,
 * may close the session, then writes the record and can forward the written bytes to the server
 * hook. initUserData steps an older record up to the current version and merges it with counters
 * held in RuntimeStats.
 */
using System;
using System.Reflection;
using Prirarix;
using UnityEngine;

public abstract partial class DataHandlerBase : MonoBehaviour
{
	protected virtual UserDataBase CreateUserData()
	{
		return null;
	}

	protected virtual void Awake()
	{
	}

	public void OnApplicationQuit()
	{
		// Quitting closes the session and saves asynchronously with logging, but never sends to
		// the server.
		this.savePlayerData(true, false, true, true, true, true);
	}

	protected virtual void OnApplicationPause_Pause()
	{
	}

	/// <summary>
	/// Losing focus and pausing both route to OnApplicationPause_Pause; regaining focus or resuming
	/// calls nothing.
	/// </summary>
	protected void OnApplicationFocus(bool focus)
	{
		if (!focus)
		{
			this.OnApplicationPause_Pause();
		}
	}

	protected void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			this.OnApplicationPause_Pause();
		}
	}

	protected virtual void OpenSessionImpl(DateTime userDateTime, DateTime previousLogin)
	{
	}

	protected virtual int GetSecondsSinceEpoch()
	{
		TimeSpan timeSpan = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
		return (int)timeSpan.TotalSeconds;
	}

	protected virtual DateTime GetUserLocalDateTime()
	{
		// A TimeSpan tick is 100 ns, so 36,000,000,000 ticks make one hour. The offset is rounded
		// half away from zero to whole hours, e.g. +5.5 h becomes 6 and -3.5 h becomes -4.
		float num = (float)RuntimeStats.timeZoneOffset.Ticks / 36000000000f;
		if (num >= 0f)
		{
			num += 0.5f;
		}
		else
		{
			num -= 0.5f;
		}
		int num2 = (int)num;
		UnityEngine.Debug.Log("User timezone: " + num2.ToString() + " DST: " + RuntimeStats.isDaylightSavingTime.ToString());
		int num3 = 0;
		// One extra hour is added during daylight saving, and the result is UtcNow shifted by that
		// many hours rather than a local-kind DateTime.
		if (RuntimeStats.isDaylightSavingTime)
		{
			num3 = 1;
		}
		return DateTime.UtcNow.AddHours((double)(num2 + num3));
	}

	public void OpenSession()
	{
		// Nothing in this class clears _sessionOpenOnce, so once a session has been opened, a
		// later call returns here even after CloseSession.
		if (this._sessionOpen)
		{
			return;
		}
		if (this._sessionOpenOnce)
		{
			return;
		}
		this.sessionStartEpoch = this.GetSecondsSinceEpoch();
		this._sessionOpen = true;
		this._sessionOpenOnce = true;
		// The previous login is read before lastLocalLogin is overwritten at the end, so
		// OpenSessionImpl and the log lines see the old value; this first read goes through the
		// static _instance.
		this.OpenSessionImpl(this.GetUserLocalDateTime(), DateTime.FromBinary((long)DataHandlerBase._instance.userDataBase.lastLocalLogin));
		UnityEngine.Debug.Log("<Login> starting " + this.userDataBase.sessionsStarted.ToString());
		UnityEngine.Debug.Log("<Login> previous: " + DateTime.FromBinary((long)this.userDataBase.lastLocalLogin).ToString("yyyy/MM/dd(ddd) HH:mm:ss"));
		UnityEngine.Debug.Log("<Login> current:  " + this.GetUserLocalDateTime().ToString("yyyy/MM/dd(ddd) HH:mm:ss"));
		this.userDataBase.lastLocalLogin = this.GetUserLocalDateTime().ToBinary();
	}

	protected virtual void CloseSessionImpl(int sessionDuration)
	{
	}

	protected void CloseSession(bool applicationQuit)
	{
		if (!this._sessionOpen)
		{
			return;
		}
		this._sessionOpen = false;
		RuntimeStats.fakeplayTimeStart = 0;
		// Duration is the difference of two epoch-second stamps, e.g. opened at 1,000,000 and
		// closed at 1,000,600 gives 600.
		this.CloseSessionImpl(this.GetSecondsSinceEpoch() - this.sessionStartEpoch);
		this.timeWaitingToCloseSession = 0f;
	}

	protected virtual void LoadUserGuid()
	{
	}

	protected virtual int GetUserDataVersion()
	{
		return 0;
	}

	public int initUserData(int currentVersion)
	{
		// UpdateUserDataToVersion is called once per step with the next version, e.g. stored 2 and
		// current 4 calls it with 3, then with 4. An override must raise what GetUserDataVersion
		// returns, otherwise this loop does not end.
		int num = this.GetUserDataVersion();
		if (this.userDataBase != null && num < currentVersion)
		{
			UnityEngine.Debug.Log("[KOU] version mis match, need to cycle version ...");
		}
		while (num < currentVersion)
		{
			this.UpdateUserDataToVersion(currentVersion, num + 1);
			num = this.GetUserDataVersion();
		}
		// Each total is the stored value plus what RuntimeStats holds, e.g. 500 stored and 40
		// earned gives 540.
		GameEvents.currency = (int)this.userDataBase.currency;
		GameEvents.currency += RuntimeStats.earnedCurrency;
		GameEvents.lifetimeCurrency = (int)this.userDataBase.lifetimeCurrency;
		GameEvents.lifetimeCurrency += (int)RuntimeStats.lifetimeCurrency;
		GameEvents.lifetimeCells = (int)this.userDataBase.lifetimeCells;
		GameEvents.lifetimeCells += RuntimeStats.submittedCells;
		// A zero first-round counter in RuntimeStats means nothing is held at runtime, so the
		// stored values are loaded into it. Otherwise the runtime values overwrite the stored ones
		// and the later rounds in RuntimeStats are zeroed.
		if (RuntimeStats.fullSolve_RoundOne == 0)
		{
			RuntimeStats.fullSolve_RoundOne = this.userDataBase.fullSolve_RoundOne;
			RuntimeStats.fullSolve_RoundTwo = this.userDataBase.fullSolve_RoundTwo;
			this.ResetIntValues(Prirarix.UserDataHandling.IntValues.FullSolve_RoundOne, Prirarix.UserDataHandling.IntValues.GarbageSolve_RoundFive, 0);
		}
		else
		{
			this.userDataBase.fullSolve_RoundOne = RuntimeStats.fullSolve_RoundOne;
			this.userDataBase.fullSolve_RoundTwo = RuntimeStats.fullSolve_RoundTwo;
			RuntimeStats.fullSolve_RoundTwo = 0;
		}
		if (RuntimeStats.garbageSolve_RoundOne == 0)
		{
			RuntimeStats.garbageSolve_RoundOne = this.userDataBase.garbageSolve_RoundOne;
			RuntimeStats.garbageSolve_RoundTwo = this.userDataBase.garbageSolve_RoundTwo;
			RuntimeStats.garbageSolve_RoundThree = this.userDataBase.garbageSolve_RoundThree;
			RuntimeStats.garbageSolve_RoundFour = this.userDataBase.garbageSolve_RoundFour;
			RuntimeStats.garbageSolve_RoundFive = this.userDataBase.garbageSolve_RoundFive;
			this.ResetIntValues(Prirarix.UserDataHandling.IntValues.FullSolve_RoundOne, Prirarix.UserDataHandling.IntValues.GarbageSolve_RoundFive, 0);
		}
		else
		{
			this.userDataBase.garbageSolve_RoundOne = RuntimeStats.garbageSolve_RoundOne;
			this.userDataBase.garbageSolve_RoundTwo = RuntimeStats.garbageSolve_RoundTwo;
			this.userDataBase.garbageSolve_RoundThree = RuntimeStats.garbageSolve_RoundThree;
			this.userDataBase.garbageSolve_RoundFour = RuntimeStats.garbageSolve_RoundFour;
			this.userDataBase.garbageSolve_RoundFive = RuntimeStats.garbageSolve_RoundFive;
			RuntimeStats.garbageSolve_RoundTwo = 0;
			RuntimeStats.garbageSolve_RoundThree = 0;
			RuntimeStats.garbageSolve_RoundFour = 0;
			RuntimeStats.garbageSolve_RoundFive = 0;
		}
		// The launch stamp comes from this instance first, then from the stored record, and last
		// from now minus one second. It is therefore nonzero afterward, and
		// getSecondsSinceFirstLaunch reads at least 1 right away.
		if (this.fullLaunchEpoch == 0)
		{
			this.fullLaunchEpoch = this.userDataBase.fullLaunchEpoch;
		}
		if (this.fullLaunchEpoch == 0)
		{
			this.fullLaunchEpoch = this.GetSecondsSinceEpoch() - 1;
			this.userDataBase.epochOfFirstUse = this.fullLaunchEpoch;
			UnityEngine.Debug.Log("[KOU] QUICK FIX APPLIED! FULL LAUNCH SET!");
		}
		else
		{
			this.userDataBase.epochOfFirstUse = this.fullLaunchEpoch;
		}
		this.userDataBase.fullLaunchEpoch = this.fullLaunchEpoch;
		UnityEngine.Debug.Log("[KOU] finished init with version: " + num.ToString());
		return num;
	}

	protected virtual void UpdateUserDataToVersion(int currentVersion, int version)
	{
	}

	protected virtual void UpdateUserDataToVersion1()
	{
	}

	public void CheckPluginUserIdInitialized()
	{
		if (RuntimeStats.haveUserGuid)
		{
			return;
		}
		this.LoadUserGuid();
	}

	protected void ResetIntValues(Prirarix.UserDataHandling.IntValues start, Prirarix.UserDataHandling.IntValues end, int value)
	{
	}

	protected void ResetIntFlag(Prirarix.UserDataHandling.IntValueFlag start, Prirarix.UserDataHandling.IntValueFlag end, bool value)
	{
	}

	protected void ResetStatValues(Prirarix.Base.RUNTIMESTAT start, Prirarix.Base.RUNTIMESTAT end, long value)
	{
		// Each enum value is used directly as an index into ProgressBase's public instance fields,
		// so every value from start up to but excluding end must line up with the field at that
		// position; each such field on userDataBase is set to value.
		FieldInfo[] fields = typeof(ProgressBase).GetFields(BindingFlags.Instance | BindingFlags.Public);
		for (Prirarix.Base.RUNTIMESTAT runtimestat = start; runtimestat < end; runtimestat++)
		{
			fields[(int)runtimestat].SetValue(this.userDataBase, value);
		}
	}

	protected virtual void savePlayerData_sendToServer(int version, byte[] saveData, int timestamp)
	{
	}

	/// <summary>
	/// Writes the user data to the database (and hands it to the server when asked); on quit the
	/// session is closed first.
	/// </summary>
	public void savePlayerData(bool applicationQuit, bool sendToServer, bool closeSession, bool saveToDatabase, bool executeAsync, bool logSave)
	{
		// The pre-save hook runs on every call, even when nothing ends up written.
		this.OnPreSavePlayerData();
		if (closeSession)
		{
			this.CloseSession(applicationQuit);
		}
		if (!saveToDatabase || this.userDataBase == null)
		{
			return;
		}
		Prirarix.Database.UpdateSaveData job = this.userDataBase.SaveToDatabase(this.GetUserDataVersion(), this.GetSecondsSinceEpoch(), null, executeAsync);
		if (logSave)
		{
			UnityEngine.Debug.Log("[KOU] player data saved" + (job == null ? " (nothing written)" : ""));
		}
		// Only a save that produced a job is forwarded, with the version, bytes and timestamp that
		// were written.
		if (sendToServer && job != null)
		{
			this.savePlayerData_sendToServer(job.version, job.rawData, job.timestamp);
		}
	}

	protected virtual void OnPreSavePlayerData()
	{
	}

	public int getSecondsSinceFirstLaunch()
	{
		return this.GetSecondsSinceEpoch() - this.userDataBase.epochOfFirstUse;
	}

	public int getHoursSinceFirstLaunch()
	{
		// Integer division truncates: 90,000 seconds reads as 25 hours and 1 day.
		return this.getSecondsSinceFirstLaunch() / 3600;
	}

	public int getDaysSinceFirstLaunch()
	{
		return this.getSecondsSinceFirstLaunch() / 86400;
	}

	public bool IsNotificationPersmissionGiven()
	{
		// A stored 1 forces true and 2 forces false; any other value defers to the runtime
		// permission flag.
		switch (this.userDataBase.enableNotifications)
		{
		case 1:
			return true;
		case 2:
			return false;
		default:
			return RuntimeStats.notificationPermissionGiven;
		}
	}

	public static DataHandlerBase _instance;

	protected UserDataBase userDataBase;

	private readonly float waitingTime;

	private float timeWaitingToCloseSession;

	[NonSerialized]
	public bool _sessionOpen;

	[NonSerialized]
	public bool _sessionOpenOnce;

	[NonSerialized]
	public int fullLaunchEpoch;

	[NonSerialized]
	public int sessionStartEpoch;

	[NonSerialized]
	public int sessionsAfterFullLaunch;
}
