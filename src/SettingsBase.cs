/*
 * Holds app-wide settings for a Unity game: a public static instance, asset references for feature
 * toggles, general assets and save value limits, and Facebook init flags. Language selection runs
 * from populateLangMenu, which fills langMenu from I2, to langIndexChanged, which stores the
 * chosen code in PlayerPreferences and calls updateActiveLang to push it into I2 and LocManager.
 * ShaderWarmup is serializable data pairing shaders with keyword lists. TimerUpdater is a
 * component that keeps a text target, update interval, clock choice and display format for timer
 * text.
 */
using Prirarix;
using Prirarix.Database;
using Prirarix.UserDataHandling;
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TMPro;
using UnityEngine;

public abstract class SettingsBase : MonoBehaviour
{
	/// <summary>
	/// Public and static, so any code can read or replace this shared reference.
	/// </summary>
	public static SettingsBase _instance;

	public FeatureOnOffAssetBase featuresAssetBase;

	public GeneralAssetsSettings generalAssetsSettings;

	public SaveValueLimitsAsset saveValueLimitsAsset;

	/// <summary>
	/// NonSerialized keeps these flags out of saved scene and prefab data, so they start false on
	/// each load.
	/// </summary>
	[NonSerialized]
	public bool FacebookInitAttempted;

	[NonSerialized]
	public bool FacebookInitDone;

	[NonSerialized]
	public List<string> langMenu;

	protected virtual void Awake()
	{
	}

	public void Refresh()
	{
	}

	// The language at index in the language menu becomes the saved and active one.
	public void langIndexChanged(int index)
	{
		// The index is applied to the code list rather than to langMenu, so an index outside that
		// list throws.
		PlayerPreferences.Instance.Language = LocalizationManager.GetAllLanguagesCode()[index];
		// This runs after the save because updateActiveLang reads the language back from
		// PlayerPreferences.
		updateActiveLang();
	}

	public void reconnectedToServer()
	{
	}

	public virtual bool CheckUserDataUpgrade()
	{
		return default(bool);
	}

	protected abstract void saveDataLoaded_checkUserData(bool justLaunched, bool saveChanged);

	public virtual void saveDataLoaded(bool justLaunched, bool saveChanged)
	{
	}

	public virtual IEnumerator InitErrorTrackingPlugins(string pluginUserId, bool justLaunched, JobQueueJobs.IntReference canContinue)
	{
		return null;
	}

	protected virtual IEnumerator InitPlugins(string pluginUserId, bool justLaunched)
	{
		return null;
	}

	public virtual void GotInternetAccess(Network.InternetAccessFlags flagsAdded, Network.InternetAccessFlags flagsTotal)
	{
	}

	// The language menu lists I2's languages, in the order langIndexChanged takes.
	public void populateLangMenu()
	{
		langMenu = LocalizationManager.GetAllLanguages();
	}

	// The saved language becomes I2's and LocManager's; labels read it when they next show.
	public void updateActiveLang()
	{
		LocalizationManager.CurrentLanguage = PlayerPreferences.Instance.Language;
		// This reads CurrentLanguageCode after the assignment above, so LocManager gets the code
		// of the new language converted to its own form.
		LocManager.Instance.SetDefaultlang(LocManager.LangCodeOf(LocalizationManager.CurrentLanguageCode));
	}

	public string GetSettingDevice(Database.KeyValueDevice key)
	{
		return null;
	}

	public void SetSettingDevice(Database.KeyValueDevice key, string value, bool saveAsync = true)
	{
	}

	/// <summary>
	/// With Conditional, calls and their argument evaluation are removed from builds without
	/// UNITY_EDITOR.
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public void OffsetSecondsSinceEpoch(ref int seconds)
	{
	}

	[Conditional("UNITY_EDITOR")]
	public void OffsetDateTime(ref System.DateTime dateTime)
	{
	}

	public virtual void ConsentStatusChanged()
	{
	}
}

[Serializable]
public class ShaderWarmup
{
	[Serializable]
	public struct ShaderInfo
	{
		public Shader Shader;

		public string[] Keywords;
	}

	public ShaderWarmup.ShaderInfo[] ShaderInfos;

	public IEnumerator WarmupShaders()
	{
		return null;
	}

	private static void WarmupShader(RenderTexture renderTex, Material mat, [Optional] string keyWord)
	{
	}
}

public class TimerUpdater : MonoBehaviour
{
	private void Update()
	{
	}

	public void SetExternalTimerPasser(TimerUpdater.ExternalTimerPasser passer)
	{
	}

	private void UpdateText()
	{
	}

	public TextMeshProUGUI textToUpdate;

	public IntValues timerSaveValue;

	public float updateInterval;

	public TimerUpdater.DateTime_Type dateTimeType;

	public TimerUpdater.TimeDisplayFormat timeDisplayFormat;

	private TimerUpdater.ExternalTimerPasser externalTimerPasser;

	private bool useExternalTimerPasser;

	private float intervalTimer;

	private int timeSinceEpoch;

	private int secondsLeft;

	public enum DateTime_Type
	{
		DateTime_UtcNow,

		DateTime_Now
	}

	public delegate int ExternalTimerPasser();

	public enum TimeDisplayFormat
	{
		MinutesSecondsFormat,

		HoursMinutesSecondsFormat,

		DaysHoursMinutesFormat
	}
}
