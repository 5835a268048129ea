using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prirarix.Base;
using Prirarix.Database;
using System.Threading;
using UnityEngine.SceneManagement;
using System.Runtime.InteropServices;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal;
using System.Text;

public abstract partial class MainBase : MonoBehaviour
{
	public static MainBase _instance;
	public static Camera ActiveCamera;
	public IronSourceEventListenerBase IronSourceEventListener;
	protected static bool _ironSourceInitDone = false;
	[NonSerialized]
	public bool _isAdAvailable;
	[NonSerialized]
	public int _adStarted;

	public LocalNotificationsControllerBase LocalNotificationControllerBase;
	public IAPHandlerBase IAPHandler;

	[Tooltip("error Message Holder. Auto-assigned on server")] public GameObject errorMessageHolder;
	[NonSerialized]
	public bool errorMessageActive;
	[NonSerialized]
	public bool errorMessageRecoverable;
	[NonSerialized]
	public float timescaleWhenErrorMessageActivated = -999;
	public Text errorMsgHeaderText;
	public Text errorMsgText;

	public static bool quitting;

	public static UserData UserDataInstance
	{
		get
		{
			return null;
		}
	}

	public static DummyEventSystemBase DummyEventSystemInstance;
	public static Prirarix.Database.AccountData account;

	public Prirarix.Skills.SkillExecuter skillExecuter;
	public Prirarix.Skills.SkillExecuter skillExecuterNoKill;

	public static Thread unityMainThread = null;

	protected float customTime = 0;
	public static float maxDeltaTime = 1.0f / 10.0f;  // min 10 FPS
	public static float minDeltaTime = 1.0f / 200.0f; // max 200 FPS
	public static float deltaTime;
	public static int deltaTimeMillis;
	protected static float deltaTimeMillisFraction;
	public static float unscaledDeltaTime;
	public static int unscaledDeltaTimeMillis;
	protected static float unscaledDeltaTimeFraction;

	public static byte byteFrameCounter = 0;

	[NonSerialized]
	public MersenneTwister.MTRandom RandomGenerator;

	[NonSerialized]
	public RuntimeStatisticsBase RuntimeStatisticsBaseValues;

	[NonSerialized]
	public bool menuIsLoading = false;
	[NonSerialized]
	public bool runValueCleanOngoing = false;
	[NonSerialized]
	public bool _ignoreApplicationPause = false;
	[NonSerialized]
	public float _ignoreApplicationPauseTime = 0;
	[NonSerialized]
	public IgnoreApplicationPauseReason _ignoreApplicationPauseReason;

	[NonSerialized]
	private List<KeyValuePair<Action<object>, object>> callOnMainThreadList;
	[NonSerialized]
	private Dictionary<string, string> errorReportingMetaDatas;
	[NonSerialized]
	public string currentCulture;
	[NonSerialized]
	public uint randomSessionNumber = 0;

	protected int asyncLoadsStuckCount = 0;

	public class AdToWatch
	{
		public AdPlacement adPlacement;
		public AdType adType;
		public string arg;
		public float timeStart;
		public bool gamePaused;
		public bool giveReward;
		public bool keepPausedAfterClose;
	};
	public AdToWatch currentAdToWatch;

	public float slowTimeDuration;
	public float slowTimeValue;
	public bool slowTime;
	public float fixedTimeValue;
	protected float slowDownSpeed;

	[NonSerialized]
	public int slowOutOfOrderJobsIndex = 0;
	[NonSerialized]
	public List<JobQueue.JobBase> slowOutOfOrderJobs;

	public static StringBuilder StringBuilder = new StringBuilder();

	protected abstract void RewardUserWatchingAd(bool sendAnalytics = true);

	protected virtual void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(this.gameObject);

		cMaintenanceData.instance.Awake();
		cMaintenanceAPIWebGL.instance.Awake();

		Application.targetFrameRate = -1;

		BuildVector3.init();
		unityMainThread = Thread.CurrentThread;

		InstantiateJobSystem();
		this.RandomGenerator = new MersenneTwister.MTRandom();
		this.RuntimeStatisticsBaseValues = CreateRuntimeStatistics();

		Application.logMessageReceived += HandleLog;
		Application.lowMemory += HandleLowMemory;

		if (PlayerPrefs.GetInt("PauseInBackground", 0) == 1)
			this.ignoreApplicationPause(false, IgnoreApplicationPauseReason.Config);
		else
			this.ignoreApplicationPause(true, IgnoreApplicationPauseReason.Config);

	}
	protected void _Start()
	{
		this.callOnMainThreadList = new List<KeyValuePair<Action<object>, object>>();
		this.SetActiveCamera(Camera.main, this);
		this.StartCoroutine(this.InitLoad_ConsentScreen());

		if (Camera.main != null)
		{
			Camera.main.GetUniversalAdditionalCameraData().renderPostProcessing = PlayerPrefs.GetInt("PP", 1) == 0 ? false : true;
		}
		else
		{
			GameObject c = new GameObject("cam");
			c.tag = "MainCamera";
			c.AddComponent<Camera>();
			Camera.main.GetUniversalAdditionalCameraData().renderPostProcessing = PlayerPrefs.GetInt("PP", 1) == 0 ? false : true;
		}
	}
	protected void _Update()
	{
		if (this.menuIsLoading || this.runValueCleanOngoing)
			return;

		if (MainBase.FixedDelta)
		{
			this.customTime += Time.deltaTime;
			while (this.customTime > MainBase.fixedDeltaTime)
			{
				this.customTime -= MainBase.fixedDeltaTime;
				// run fixed updates
				SimpleTPS.SimpleTPSControl.me.OnFixedUpdate();
			}
		}
		this.CheckCallOnMainThread();
		this.CheckSlowOutOfOrderJobs();
		JobQueue.inst.Update(MainBase.maxDeltaTime);
	}

	public static void FirstUpdate()
	{
		MainBase.deltaTime = Mathf.Clamp(Time.deltaTime, 0.01f, 0.2f);
		MainBase.deltaTime = MainBase._instance.slowTime ? MainBase.deltaTime / MainBase._instance.slowTimeValue : MainBase.deltaTime;
		MainBase.deltaTimeMillisFraction += MainBase.deltaTime * 1000;
		MainBase.deltaTimeMillis = (int)MainBase.deltaTimeMillisFraction;
		MainBase.deltaTimeMillisFraction -= MainBase.deltaTimeMillis;

		MainBase.unscaledDeltaTime = Mathf.Clamp(Time.unscaledDeltaTime, 0.01f, 0.12f);
		MainBase.unscaledDeltaTime = MainBase._instance.slowTime ? MainBase.unscaledDeltaTime / MainBase._instance.slowTimeValue : MainBase.unscaledDeltaTime;
		MainBase.unscaledDeltaTimeFraction += MainBase.unscaledDeltaTime * 1000;
		MainBase.unscaledDeltaTimeMillis = (int)MainBase.unscaledDeltaTimeFraction;
		MainBase.unscaledDeltaTimeFraction -= MainBase.unscaledDeltaTimeMillis;

		MainBase.byteFrameCounter = (byte)((MainBase.byteFrameCounter + 1) & 0xff);
	}

	protected virtual void OnIgnoreApplicationPauseStuck(IgnoreApplicationPauseReason pauseReason) { }

	

	public virtual IEnumerator InitLoad_ConsentScreen(int ageGateState = 0)
	{
		yield break;
	}

	protected virtual RuntimeStatisticsBase CreateRuntimeStatistics()
	{
		return null;
	}

	public void SetActiveCamera(Camera cam, MonoBehaviour mono)
	{
		MainBase.ActiveCamera = cam;
	}
	public void initIronSource(string userId)
	{
	}
	public virtual void IronSource_CheckAgeAndPerzonalizedAds(int userAge, bool consentGiven)
	{
	}

	private static bool ReadyToActivateScene()
	{
		return true;
	}

	public static IEnumerator LoadScene(string scene, bool clearRunValues)
	{
		if (clearRunValues)
		{
			if (MainBase._instance != null)
			{
				MainBase._instance.ClearRunValues();
				while (!(MainBase._instance.RuntimeStatisticsBaseValues.cleanerStatus == RuntimeStatisticsBase.RunValueCleanerStatus.None || MainBase._instance.RuntimeStatisticsBaseValues.cleanerStatus == RuntimeStatisticsBase.RunValueCleanerStatus.Done))
					yield return null;
			}
		}

		if (MainBase._instance != null)
			MainBase._instance.customTime = 0;

		SceneManager.LoadScene(scene);
	}

	protected virtual void DisableSceneGameObjects()
	{
	}
	public void loadLevel()
	{
		MainBase._instance.LevelLoading_Done();
	}

	public void ReloadLevel()
	{
		this.StartCoroutine("_reloadLevel");
	}

	private IEnumerator _reloadLevel()
	{

		yield return new WaitForEndOfFrame();
		this.LevelLoading_Start();

		while (!SceneManager.GetSceneByName(Keyword.LOADING_SCREEN_SCENE).isLoaded)
			yield return new WaitForEndOfFrame();

		while (!LevelLoading_IsDone())
			yield return new WaitForEndOfFrame();

		yield return new WaitForEndOfFrame();

		while (SceneManager.GetSceneByName(Keyword.LOADING_SCREEN_SCENE).isLoaded)
			yield return new WaitForEndOfFrame();
	}

	protected virtual Coroutine LevelLoading_Start()
	{
		if (LevelLoading_CoroutineHandle != null)
			StopCoroutine(LevelLoading_CoroutineHandle);
		LevelLoading_CoroutineHandle = StartCoroutine(LevelLoading());
		return LevelLoading_CoroutineHandle;
	}

	private IEnumerator LevelLoading()
	{
		yield return LoadScene(Keyword.LOADING_SCREEN_SCENE, true);
		DisableSceneGameObjects();

		yield return new WaitForEndOfFrame();

		MainBase.DummyEventSystemInstance.gameObject.SetActive(true);

		while (!SceneManager.GetSceneByName(Keyword.LOADING_SCREEN_SCENE).isLoaded)
			yield return null;
		yield break;
	}

	protected virtual Coroutine LevelLoading_Done()
	{
		if (LevelLoading_CoroutineHandle != null)
			this.StopCoroutine(LevelLoading_CoroutineHandle);
		LevelLoading_CoroutineHandle = null;
		return LevelLoading_CoroutineHandle;
	}
	protected virtual void ClearRunValues()
	{
	}

	protected virtual void RunValueClearer_Done()
	{
	}





	public virtual void loadMenu()
	{
		this.gameObject.SetActive(true);

		this.SetGameState(GAMESTATE.MainMenu);
	}


	protected virtual void LevelCleanup()
	{
	}
	protected virtual Coroutine MenuLoading_LoadingScreenActivated()
	{
		return null;
	}

	protected virtual bool MenuLoading_UseLoadingScreenScene()
	{
		return true;
	}

	public virtual IEnumerator MenuLoading(bool clearRunValues)
	{
		this.menuIsLoading = true;
		if (this.MenuLoading_UseLoadingScreenScene())
		{
			yield return LoadScene(Keyword.LOADING_SCREEN_SCENE, clearRunValues);
			while (!SceneManager.GetSceneByName(Keyword.LOADING_SCREEN_SCENE).isLoaded)
				yield return null;
			yield return this.MenuLoading_LoadingScreenActivated();
		}
		this.LevelCleanup();
		yield return this.LevelLoading_Done();
		yield return LoadScene(Keyword.MENU_SCENE, false);
		while (!SceneManager.GetSceneByName(Keyword.MENU_SCENE).isLoaded)
			yield return null;
		if (this.gameState == GAMESTATE.RestartMission)
		{
			AsyncOperation run = SceneManager.LoadSceneAsync(Keyword.RUN_SCENE, LoadSceneMode.Additive);
			while (!run.isDone)
				yield return null;
			this.SetGameState(GAMESTATE.Game);
		}
		this.menuIsLoading = false;
		yield return this.MenuLoading_Done();
	}

	protected virtual Coroutine MenuLoading_Done()
	{
		return null;
	}

	public void slowDownTime(float slowTimeValue, float slowDownSpeed)
	{
	}

	public void SetGameState(GAMESTATE s)
	{
		MainBase._instance.gameState = s;
		MainBase._instance.IsInMenu = s == GAMESTATE.MainMenu;
	}

	public void ignoreApplicationPause(bool enable, IgnoreApplicationPauseReason reason)
	{
		this._ignoreApplicationPause = enable;
		this._ignoreApplicationPauseReason = reason;
		if (enable)
		{
			// Allow ignoring 
			this._ignoreApplicationPauseTime = Time.realtimeSinceStartup;
		}
		else
		{
			// Disallow ignoring
			if (this._ignoreApplicationPauseTime >= 0)
			{
				if (Time.realtimeSinceStartup - this._ignoreApplicationPauseTime > 10f)
				{
					this.OnIgnoreApplicationPauseStuck(this._ignoreApplicationPauseReason);
				}
				this._ignoreApplicationPauseTime = -1;
			}
		}
	}

	private bool HasEnoughTimePassedSincePreviousAd
	{
		get
		{
			if (this.currentAdToWatch != null && Time.realtimeSinceStartup - this.currentAdToWatch.timeStart <= admetadataprovider_base.instance.get_Float(admetadataprovider_base.DOUBLE_AD_DELAY_TIME_IN_SECONDS))
			{
				AdResultFailed(3, "Trying to watch another ad too soon after previous one");
				return false;
			}
			return true;
		}
	}
	public bool IsAdAvailable
	{
		get
		{
			if (this.currentAdToWatch != null)
			{
				AdResultFailed(2, "Ad already running");
				return false;
			}
			if (!this.HasEnoughTimePassedSincePreviousAd)
			{
				return false;
			}

			return true;
		}
	}

	public bool IsInterstitialAdAvailable([Optional] string placement)
	{
		return true;
	}

	// The open panels update their ad buttons from _isAdAvailable.
	public void AdAvailabilityChanged()
	{
		this._isAdAvailable = AdsController.instance != null && AdsController.instance.IsRewaredAdAvailable;
		if (GUIManager.instance == null)
			return;
		foreach (GUIPanelBase panel in GUIManager.instance.openPanels.ToArray())
			panel.updateUI(GUIPANELUPDATEACTION.AdAvailibity);
	}

	// The ad's close pays RewardUserWatchingAd; a failure goes to AdResultFailed.
	public void WatchAd(AdPlacement adPlacement, AdType adType, string arg, bool keepPausedAfterClose = false)
	{
		if (!this.IsAdAvailable)
			return;
		this.currentAdPlacement = adPlacement;
		this.currentAdPlacementString = adPlacement.ToString();
		this.currentAdToWatch = new AdToWatch { adPlacement = adPlacement, adType = adType, arg = arg, timeStart = Time.realtimeSinceStartup, keepPausedAfterClose = keepPausedAfterClose };
		AdsController.instance.WatchAds(adPlacement, args =>
		{
			this.RewardUserWatchingAd();
			this.currentAdToWatch = null;
		}, error => AdResultFailed((int)error, error.ToString()));
	}

	public void WatchInterstitialAd(AdPlacement adPlacement, AdType adType, [Optional] string placement, string arg = "", bool keepPausedAfterClose = false)
	{
	}

	public void FailedToStartAd(bool clearCurrentAd, bool sendAnalytics, int errorCode, string errorMsg)
	{
		var ad = this.currentAdToWatch;
		currentAdToWatch = null;

		if (sendAnalytics && ad != null)
		{
			FailedToStartAd_SendAnalytics(ad.adPlacement, ad.adType, errorCode, errorMsg);
		}
		// The panel that asked for the ad shows that none is available.
		AdAvailabilityChanged();
	}

	public void FailedToShowInterstitialAd(bool clearCurrentAd, bool sendAnalytics, int errorCode, string errorMsg)
	{
		if (sendAnalytics)
		{
		}
	}

	protected virtual void FailedToStartAd_SendAnalytics(AdPlacement adPlacement, AdType adType, int errorCode, string errorMsg)
	{
	}

	public virtual void AdClosed()
	{

	}

	public virtual void InterstitialAdClosed()
	{

	}

	public void AsyncLoadStuck(AsyncLoad asyncLoad)
	{
		if (asyncLoad != null)
		{
			// Don't add duplicates to the list
			if (!asyncLoad.stuckOnWakeup)
			{
				asyncLoad.stuckOnWakeup = true;

				this.asyncLoadsStuckCount++;

				SendErrorMessageToServer(string.Format("AsyncLoad stuck [{0}] ({1} stuck loads)", asyncLoad.playerPrefKey, this.asyncLoadsStuckCount));
			}
		}
	}
	public void StuckAsyncLoadFinished(AsyncLoad asyncLoad)
	{
		if (asyncLoad != null)
		{
			// Check that it was added to the list
			if (asyncLoad.stuckOnWakeup)
			{
				asyncLoad.stuckOnWakeup = false;

				this.asyncLoadsStuckCount--;

				SendErrorMessageToServer(string.Format("AsyncLoad finished [{0}] ({1} stuck loads)", asyncLoad.playerPrefKey, this.asyncLoadsStuckCount));
			}
		}
	}

	public void ShowErrorMessage(bool show, bool isRecoverable = false, string headerText = "ERROR", string msgText = "Something went wrong. Please restart your game")
	{
		this.errorMessageActive = show;

		if (show)
		{
			if (timescaleWhenErrorMessageActivated == -999)
				timescaleWhenErrorMessageActivated = Time.timeScale;

			errorMsgHeaderText.text = headerText;
			errorMsgText.text = msgText;
			errorMessageRecoverable = isRecoverable;

			errorMessageHolder.SetActive(true);

			Time.timeScale = 0;

			this.ignoreApplicationPause(false, IgnoreApplicationPauseReason.Misc);

			AudioListener.volume = 0;
		}
		else if (timescaleWhenErrorMessageActivated != -999)
		{
			errorMessageHolder.SetActive(false);

			Time.timeScale = timescaleWhenErrorMessageActivated;
			timescaleWhenErrorMessageActivated = -999;

			AudioListener.volume = 1;

			this.ignoreApplicationPause(true, IgnoreApplicationPauseReason.Misc);
		}
	}

	public void ErrorMessageButtonClicked()
	{
		if (errorMessageRecoverable)
		{
			ShowErrorMessage(false);
		}
		else
		{
			this.ShowErrorMessage(false, false, "Restarting", "Application is restarting");
			this.doApplicationReload();
		}
	}

	public virtual void HandleEscapeButton()
	{
	}

	public virtual bool CanHandleEscapeButtonNow()
	{
		return false;
	}

	///<summary>
	///Method does a soft restart to the game
	///</summary>
	public void doApplicationReload()
	{
		var operation = SceneManager.LoadSceneAsync(0);
		operation.completed += (asyncoperation) =>
		{
			// Quit App
			quit();
		};
	}

	///<summary>
	///Method exits the game
	///</summary>
	public static void quit()
	{
		quitting = true;
#if UNITY_EDITOR
		if (UnityEditor.EditorApplication.isPlaying == true)
		{
			UnityEditor.EditorApplication.isPlaying = false;
			return;
		}
#endif
#if UNITY_WEBGL

#else
#if !UNITY_ANDROID
		Application.Quit();

#else
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call<bool>("moveTaskToBack", true);
			}
		}
#endif
#endif
	}
	protected virtual void SetCustomMetadata(StringBuilder loadings)
	{
	}
	private static void SetCustomMetadataCallback()
	{
	}
	public static void SetErrorLogMetaData(string key, string value)
	{
	}
	public static string GetErrorReportingMetaDatasString()
	{
		return null;
	}

	public int SecondsSinceEpoch
	{
		get
		{
			return 0;
		}
	}

	public int SecondsSinceEpochNow
	{
		get
		{
			return 0;
		}
	}

	//https://forum.unity.com/threads/solved-how-to-determine-whether-oncollisionenter-or-update-methods-are-in-the-unity-main-thread.539900/
	public static bool IsUnityMainThread()
	{
		return unityMainThread != null && Thread.CurrentThread.Equals(unityMainThread);
	}

	//https://answers.unity.com/questions/1359993/is-it-possible-to-run-code-in-multiple-threads-to.html
	public void CallOnMainThread(Action<object> callback, [Optional] object data)
	{
		lock (callOnMainThreadList)
		{
			callOnMainThreadList.Add(new KeyValuePair<Action<object>, object>(callback, data));
		}
	}
	protected void CheckCallOnMainThread()
	{
		if (callOnMainThreadList.Count > 0)
		{
			List<KeyValuePair<Action<object>, object>> toInvoke;
			lock (callOnMainThreadList)
			{
				toInvoke = new List<KeyValuePair<Action<object>, object>>(callOnMainThreadList);
				callOnMainThreadList.Clear();
			}
			foreach (var pair in toInvoke)
			{
				pair.Key(pair.Value);
			}
		}
	}

	protected void CheckSlowOutOfOrderJobs()
	{
		if (this.slowOutOfOrderJobs == null)
			return;
		if (this.slowOutOfOrderJobsIndex < this.slowOutOfOrderJobs.Count)
		{
			if (Time.realtimeSinceStartup - this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex].inQueueScheduled > 0.2f)
			{
				Debug.Log("JobQueue: running slowOutOfOrder " + this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex].GetType().Name + " delayed " + (Time.realtimeSinceStartup - this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex].inQueueScheduled).ToString("F2") + "s");

				JobQueueJobs.MethodCall.Dcallback dcallback = (this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex] as JobQueueJobs.MethodCall).getRunnable();

				ThreadRun_afterJobs(this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex]);

				// Ran way too late, assume scene change or more and simply kill all this junk now
				while (this.slowOutOfOrderJobsIndex < this.slowOutOfOrderJobs.Count)
				{
					this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex].Release();
					this.slowOutOfOrderJobsIndex++;
				}

				// Might clean up some memory
				this.slowOutOfOrderJobs.Clear();
				this.slowOutOfOrderJobsIndex = 0;

				WWWQueue.Release(dcallback);
				return;
			}
			else
			{
				// Still not almost too late, run all jobs and continue
				while (this.slowOutOfOrderJobsIndex < this.slowOutOfOrderJobs.Count)
				{
					JobQueueJobs.MethodCall.Dcallback dcallback = (this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex] as JobQueueJobs.MethodCall).getRunnable();

					ThreadRun_afterJobs(this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex]);

					WWWQueue.Release(dcallback);

					this.slowOutOfOrderJobs[this.slowOutOfOrderJobsIndex].Release();
					this.slowOutOfOrderJobsIndex++;
				}

				// Might clean up some memory
				this.slowOutOfOrderJobs.Clear();
				this.slowOutOfOrderJobsIndex = 0;
			}
		}
	}

	public static string GetStackTraceString(int skipFrames = 1)
	{
		return null;
	}

	public static void SendErrorMessageToServer(string message, [Optional] string stackTraceString, int skipFrames = 2)
	{
	}
	protected abstract void SendErrorMessageToServerImpl(int problem_id, string message, string stacktrace, List<string> metadataNames, List<string> metadataStrings);

	public void GetCurrentCultureString()
	{

	}

	public void AddSlowOutOfOrderLambdaJob(JobQueueJobs.MethodCall.Dcallback dcallback)
	{
		if (this.slowOutOfOrderJobs == null)
			this.slowOutOfOrderJobs = new List<JobQueue.JobBase>();
		JobQueueJobs.MethodCall m = JobQueue.inst.getFromPoolMethodCall();
		m.runnable = dcallback;
		this.slowOutOfOrderJobs.Add(m);
	}

	static MainBase() { }
}
