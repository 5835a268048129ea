using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using I2.Loc;
using System;
using System.Text;
using System.Collections.Generic;
using Prirarix;
using UnityEngine.SceneManagement;


public class LoadingBase : MonoBehaviour
{
		#region variables

		public enum LoadProgress
		{
			Start,
			LoadDatabase1,
			LoadDatabase2,
			UserDataLoaded,
			TranslationsLoaded,
			AgeGateDone,
			AnalyticsStarted,
			ConnectedToServer,
			AssetBundlesLoaded,
			InitSceneLoadDone,
			InitSceneActivated,
			MainMenuActivated,
			Done
		}

		[NonSerialized]
		public bool logoAnimationOngoing = false;

		public static bool fastStartup;
		public static bool useAssetBundles;
		public static LoadingBase _instance;
		protected AsyncOperation loadScene;

		public UnityEngine.UI.Slider LoadingSlider;
		public Transform text;
		public Transform backGroundImage;
		public Transform logos;
		public TextAsset LicenseFileAndroid;
		public TextAsset LicenseFileiOS;

		public bool printLoadTimes = false;
		[Header ("UNLOCK ALL CHARACTERS IN EDITOR IF ENABLED")]
		public bool EditorUseAssetBundles = false;

		[Header ("====== Automation =======")]
		public AutomationSettingsAssetBase automationAsset;

		[NonSerialized]
		public Transform MyMainCamera;

		[NonSerialized]
		public float SliderValue = (0);
		[NonSerialized]
		public float currentProgressElapsed = (0);

		#region LoadInfos

		[NonSerialized]
		public LoadProgress CurrentProgress = LoadProgress.Start;
		[NonSerialized]
		public float TimeEnterState = 0;
		[NonSerialized]
		public bool newAccountCreated = false;
		[NonSerialized]
		public bool saveChanged;

		protected struct LoadProgressInfo
		{
			public int estimatedMillis;
			public int actualMillis;
			public float weight;
		}

		protected LoadProgressInfo[] loadInfos;

		#endregion

		#endregion

		protected void _Awake ()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;

			_instance = this;
			Localization.language = PlayerPreferences.Instance.Language;
			InitLanguageVariables.InitLanguage (false);

			CurrentProgress = LoadProgress.Start;

			StartCoroutine (LoadTranslations ());

			StartCoroutine (logo_show ());


			tryCreateReporter ();
			Debug.developerConsoleVisible = Debug.isDebugBuild;
			AudioListener.pause = false;

			SetLoadInfoValues ();
		}


		protected void _Start ()
		{
			GameSettings.Load (); // Settings 

			if (!EditorUseAssetBundles)
				useAssetBundles = false;

			if (useAssetBundles) {
				#if UNITY_EDITOR
				if (EditorUseAssetBundles)
					RemoteAssets.assetFromBundles = true;
				else
					RemoteAssets.assetFromBundles = false;
				#else
				RemoteAssets.assetFromBundles = true;
				#endif
			} else
				RemoteAssets.assetFromBundles = false;

			StartCoroutine (InitLoad ());
		}

		protected void _Update ()
		{
			currentProgressElapsed += Time.deltaTime;
		}

		IEnumerator LoadTranslations ()
		{
			I2.Loc.LanguageSourceData lsData = I2.Loc.LocalizationManager.Sources [0];
			LanguageData ld = lsData.mLanguages [0];

			for (int i = 0; i < lsData.mLanguages.Count; i++) {
				if (lsData.mLanguages [i].Code == PlayerPreferences.Instance.Language) {
					ld = lsData.mLanguages [i];
				}
			}

			LocalResourceManager.Instance.LoadTranslations (ld, lsData);

			if (LocalResourceManager.Instance.translations.Length != 0) {
				LocalizationManager.Sources.Clear ();
				LocalizationManager.Sources.Add (lsData);
				LocalizationManager.CurrentLanguage = PlayerPreferences.Instance.Language;
			}

			//wait for a frame to let resources unload
			yield return null;

			//load localized resources and fonts
			LocalResourceManager.Instance.LoadInitialResources (LocalizationManager.CurrentLanguageCode);
			LocalResourceManager.Instance.LoadPermanentFonts (LocalizationManager.CurrentLanguageCode);
		}


		public static void tryCreateReporter ()
		{
		}


		IEnumerator logo_show ()
		{
			while (true) {
				yield break;

			}
		}

		protected virtual bool ForcedOnline ()
		{
			return false;
		}

		protected virtual bool InitSceneAllDone ()
		{
			return true;
		}

		/// <summary>
		/// loading screen gets out, object tree, meshes etc etc
		/// </summary>
		/// <returns>The load.</returns>
		IEnumerator InitLoad ()
		{
			if (LoadingScreenBase._instance && LoadingScreenBase._instance.darkenLerpImage.color == Color.black) {
				LoadingScreenBase._instance.darkenLerpImage.color = new Color (0, 0, 0, 0.75f);
			}

			//load calculations and other things
			loadScene = SceneManager.LoadSceneAsync ("InitScene", LoadSceneMode.Additive);

			loadScene.allowSceneActivation = false;

			yield return StartCoroutine (LoadUserSaveFromDatabase ());

			yield return StartCoroutine (ApplySettingsFromDatabase ());

			//put in here if anything needs to be done before loading the next scene
			LoadDone (LoadProgress.UserDataLoaded);

			//store the execution of ATT for the second time
			bool StoreAndroidvKey = CoppaController.Instance.GeneralPublisherData.StoreAndroidvKey;
			bool StoreiOSvKey = CoppaController.Instance.GeneralPublisherData.StoreiOSvKey;


			bool isTargetAboveAndroid12 = (Application.platform != RuntimePlatform.Android || PlayerPreferences.Instance.ApiLevel > 31);

			if ((StoreAndroidvKey && isTargetAboveAndroid12) || (StoreiOSvKey && !SystemInfo.operatingSystem.Contains ("tvOS"))) {
				while (DataBaseController.Instance.isAttPopAlreadyShown == 0) {
					yield return null;
				}
			}

			if (MyNetworkController.relayMode == MyNetworkController.RelayModes.Deactivated) {
				LoadingBase.tryCreateReporter ();
				LoadDone (LoadProgress.ConnectedToServer);
			} else {
				if (ForcedOnline ()) {
					yield return LoadingDone ();
				} else {
					LoadingDone ();
				}
			}

			if (RemoteAssets.assetFromBundles)
				LoadDone (LoadProgress.AssetBundlesLoaded);
			else
				LoadingSlider.value += GetProgressIncrement (LoadProgress.AssetBundlesLoaded);

			//////////////CUSTOMIZED LOADING ITEMS TO LOAD////////////////
			OnPreAttPopup ();



			yield return StartCoroutine (DataBaseController.Instance.AskingForIOSMobileTrackingPermissionRoutine ());

			OnAfterAttPopup ();
			OnAttStatusSet ();

			PlayerPreferences.Instance.IOS_ATT_Second_Request_Status = CoppaController.Instance.GeneralPublisherData.iOSvKeyContent;
			PlayerPreferences.Instance.Android_ATT_Second_Request_Status = CoppaController.Instance.GeneralPublisherData.AndroidvKeyContent;

			if (PlayerPreferences.Instance.IOS_ATT_Second_Request_Status != "")
				Debug.Log ("ATT second request control is: " + PlayerPreferences.Instance.IOS_ATT_Second_Request_Status);
			else
				Debug.Log ("iOS Updated Attr Content is Empty");

			if (PlayerPreferences.Instance.Android_ATT_Second_Request_Status != "")
				Debug.Log ("ATT second request control is: " + PlayerPreferences.Instance.Android_ATT_Second_Request_Status);
			else
				Debug.Log ("Android Updated Attr Content is Empty");

			yield return StartCoroutine (GameCore.CheckMainMenu ());
			PrintActualLoadTimes ();

			while (!InitSceneAllDone ())
				yield return null;

			var asyncOp = SceneManager.UnloadSceneAsync ("InitLoadingScene");

			while (!asyncOp.isDone) {
				yield return null;
			}

			LoadingScreenBase._instance.LoadingCanvas.gameObject.SetActive (false);
		}

		public virtual void DestroyLoadingCanvas ()
		{
		}

		protected virtual Coroutine LoadingDone ()
		{
			return null;
		}

		protected virtual IEnumerator LoadUserSaveFromDatabase ()
		{
			yield break;
		}

		protected virtual IEnumerator ApplySettingsFromDatabase ()
		{
			yield break;
		}

		protected virtual void OnPreAttPopup ()
		{
		}

		protected virtual void OnAfterAttPopup ()
		{
		}

		protected virtual void OnAttStatusSet ()
		{
		}


		public void LoadDone (LoadProgress progress)
		{
			LoadingSlider.value += GetProgressIncrement (progress);
		}


		public float GetProgressIncrement (LoadProgress progress)
		{
			return loadInfos [(int)progress].weight;
		}

		private bool CheckIfNeedToLoadScene (string nextScene)
		{
			if (GameController.Instance.loadToTutorial)
				return !string.IsNullOrEmpty (GameController.Instance.AnySceneNameToLoad);
			else
				return !string.IsNullOrEmpty (nextScene);
		}

		//======================================

		#region Loading Screen
		private int GetEstimateLoadTime (LoadProgress l)
		{
			return loadInfos [(int)l].estimatedMillis;
		}

		protected virtual void SetLoadInfoValues ()
		{
		}


		private void UpdateLoadInfos ()
		{
			TimeEnterState = Time.time;
		}

		private void PrintActualLoadTimes ()
		{
			if (printLoadTimes) {
				StringBuilder sb = new StringBuilder ("Estimation / actual\n");
				for (int i = 0; i < (int)LoadProgress.Done; ++i) {
					sb.Append ("Petition " + loadInfos [i].estimatedMillis + " => " + loadInfos [i].actualMillis);
					sb.Append ("\n");
				}
				Debug.LogWarning (sb);
			}
		}
		#endregion Loading Screen
		//======================================



		static void HandleLog (string text, string stackTrace, LogType type)
		{
			if (type == LogType.Exception) {
				if (Application.internetReachability != NetworkReachability.NotReachable) {
					string exceptionTag = @"Debug.isDebugBuild: " + Debug.isDebugBuild + " Application.internetReachability: " +
						Application.internetReachability.ToString ();

					var coreKnownExceptions = new [] {
						@"System.AccessViolationException",
						@"System.Collections.Generic.DuplicateKeyException",
						@"System.MissingMemberException",
						@"System.MissingMethodException",
					};

					foreach (var coreKnownException in coreKnownExceptions) {
						if (text.StartsWith (coreKnownException)) {
							exceptionTag += @" <b>" + coreKnownException + @"</b>";
							break;
						}
					}

					if (Debug.isDebugBuild) {
						if (true) {
							if (HandleLog_SendToServer (text, stackTrace, type)) {
								Command_Log_Error log = new Command_Log_Error (text + " " + exceptionTag, stackTrace);
								ClientManager.Instance.SendToServer (log);
								Debug.Log ("HandleLog" + text + "\n");
								Debug.Log ("HandleLog" + stackTrace + "\n");
							}
						}
					} else {
						if (HandleLog_SendToServer (text, stackTrace, type)) {
							Command_Log_Error log = new Command_Log_Error (text + " " + exceptionTag, stackTrace);
							ClientManager.Instance.SendToServer (log);
							Debug.Log ("HandleLog" + text + "\n");
						}
					}
				}
			}
		}

		protected static bool HandleLog_SendToServer (string text, string stackTrace, LogType type)
		{
			if (text.StartsWith (@"System.NotImplementedException")) {
				if (stackTrace.Contains (@"ControlSurface.IntersectRayAll (UnityEngine.Ray ray, System.Single rayLength)")) {
					return false;
				} else if (stackTrace.Contains (@"at UIButton.CallMethod(Single timeSincePress)")) {

					if (type == LogType.Exception) {
						NetworkIndicator ni = ClientManager.Instance.networkIndicator;
						if (ni != null && ni.BeginningGameHasOverlayScreen ()) {
							if (ni.beginningGameMainOverlayScreen.activeSelf) {
								if (GameObject.Find ("Top_notches") == null) {
									var ctl = ControlArea.mainInstance.mainInstanceControl;
									if (ctl is GridSurface) {
										var gridSurface = (GridSurface)ctl;
										gridSurface.ChangeCameraTo (0.0f, 0.0f, 0.0f);

										Debug.Log ("HandleLog second workaround\n");
										return false;
									}
								}
							}
						}
					}

					return true;
				}
			}

			return true;
		}

    #region NotchingHandler

    protected bool CheckDebugWindowOnlyMode()
    {
        bool isDebugWindowRequested = false;
        // If debug window is requested.
        foreach (var arg in Environment.GetCommandLineArgs())
        {
            if (arg == "--debug-window")
            {
                isDebugWindowRequested = true;
                break;
            }
        }

        return isDebugWindowRequested;
    }
    #endregion
}
