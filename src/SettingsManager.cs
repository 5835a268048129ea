/*
 * Lazily finds or creates the one SettingsManager, which holds animation speed multipliers and the
 * debug flag.
 */
using UnityEngine;

/// <summary>
/// Animation speed steps and the debug switch of the runner.
/// </summary>
public class SettingsManager : MonoBehaviour
{
    [System.Serializable]
    public class SettingsData
    {
        public bool DebugOn;
    }

    private static SettingsManager instance;

    public int HighJumpAnimSpeedMulti = 1;
    public int TreadmillAnimSpeedMulti = 1;
    public SettingsData SettingsSO = new SettingsData();

    public static SettingsManager GetInstance()
    {
        if (instance == null)
        {
            // A component already in the scene is reused; a new GameObject is created to host one
            // only when none is found.
            instance = FindObjectOfType<SettingsManager>();
            if (instance == null)
                instance = new GameObject("SettingsManager").AddComponent<SettingsManager>();
        }
        return instance;
    }
}
