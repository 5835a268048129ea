using UnityEngine;

/// <summary>
/// The game's analytics events of the run, written to the log.
/// </summary>
public class FirebaseManager
{
    public static readonly FirebaseManager Instance = new FirebaseManager();

    public void LogRampRunEvent(string rampName, string result, double duration)
    {
        Debug.Log($"Analytics ramp_run: ramp={rampName} result={result} duration={duration:0.00}");
    }
}
