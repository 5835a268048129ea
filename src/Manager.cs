using UnityEngine;

/// <summary>
/// Run-wide state of ramp runs and holes that the movement controllers report to.
/// </summary>
public class Manager : MonoBehaviour
{
    public static int VFXPoolSize = 5;
    private static Manager instance;

    public LayerMask RaymacastByLayerRamp;
    [System.NonSerialized] public bool LastRunLastMinuteHole;
    [System.NonSerialized] public double lastRampRuningTimeSync;
    [System.NonSerialized] private bool rampEnterPassed;

    public static Manager GetInstance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<Manager>();
            if (instance == null)
                instance = new GameObject("Manager").AddComponent<Manager>();
        }
        return instance;
    }

    public bool IsBossLevel()
    {
        return LevelController.instance != null && LevelController.instance.bossController != null;
    }

    public bool HasGoThroughRampEnter()
    {
        return rampEnterPassed;
    }

    // A predefined ramp run has begun: the ramp enter is passed and its time counts from now.
    public void SetBlockRun()
    {
        rampEnterPassed = true;
        lastRampRuningTimeSync = Time.timeAsDouble;
    }

    public string RampRunResult()
    {
        return LastRunLastMinuteHole ? "hole" : "clear";
    }
}
