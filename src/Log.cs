using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Debug = UnityEngine.Debug;

#nullable enable

/// <summary>
/// Game-wide Logger.
/// </summary>
public static class Log
{
    [Flags]
    public enum DetailedDebugLevels {
        DLevel1 = 1,
        DLevel2 = 2,
        DLevel3 = 4,
        DLevel4 = 8,
        DInputs = 16,
        DMultiplayer = 32,
        DNetwork = 64,
        DDatabase = 128,
        DAI = 256,
        DTransform = 512,
        DMultiplayerEngine = 1024,
    }

    public delegate void DSetCustomMetadata();
    public static DSetCustomMetadata? CallbackSetCustomMetadata;

    /// <summary>
    /// Toggle output of timestamps.
    /// </summary>
    public static bool ShowTimestamp = false;

    /// <summary>
    /// Toggle output of frame numbers (incremented via script).
    /// </summary>
    public static bool ShowFrameNumber = false;
    public static int FrameCount = 0;

    /// <summary>
    /// Controls logging of exceptions.
    /// </summary>
    public static int ExceptionsToLog = 3;

    private static bool SendToUnityCloudDiagnostics() {
        return false;
    }

    // Helpers

    [System.Diagnostics.Conditional("DEBUG")]
    public static void WriteDebug(System.Type type, string message) {
        WriteDebug($"{type.ToString()}: {message}");
    }
    [System.Diagnostics.Conditional("DEBUG")]
    public static void WriteDebug(string message) {
            Debug.LogWarningFormat("<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGB(Color.cyan), ModifyMessage(message)); 
            return;
    }

    [Conditional("DEBUG")]
    public static void LogCondition(bool condition, string message)
    {
        if(condition) WriteDebug(message);
    }

    [Conditional("DEBUG")]
    public static void WriteDebug(this UnityEngine.Object context, string message) {
        if (SendToUnityCloudDiagnostics()) {
	        Debug.LogWarningFormat(context, "<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGB(Color.cyan), ModifyMessage(message));
        } else {
	        Debug.LogWarningFormat(context, "<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGB(Color.cyan), ModifyMessage(message));
        }
    }
    public static bool ShowDebugDetailed(DetailedDebugLevels detailedDebugLevel)
    {
        return false;
    }

    #nullable enable
    [Conditional("DEBUG")]
    public static void WriteDebugDetailed(System.Type type, string message) {
        WriteDebugDetailed(type, message, DetailedDebugLevels.DLevel3);
    }
    [Conditional("DEBUG")]
    public static void WriteDebugDetailed(System.Type type, string message, DetailedDebugLevels detailedDebugLevel) {
        if (ShowDebugDetailed(detailedDebugLevel)){WriteDebug($"{type}: {message}");}
    }
    #nullable disable
    [Conditional("DEBUG")]
    public static void WriteDebugDetailed(this UnityEngine.Object context, System.Type type, string message, DetailedDebugLevels detailedDebugLevel) {
        if (ShowDebugDetailed(detailedDebugLevel))
        {
            if (SendToUnityCloudDiagnostics()) 
            {Debug.LogWarningFormat(context, "<color=#{0}>[{2}] {1}</color>", ColorUtility.ToHtmlStringRGB(Color.cyan), ModifyMessage(message), type.ToString());}
            else  {
            Debug.LogWarningFormat(context, "<color=#{0}>[{2}] {1}</color>", ColorUtility.ToHtmlStringRGB(Color.cyan), ModifyMessage(message), type.ToString());
            }
        }
    }

    [Conditional("DEBUG")]
    public static void WriteWarning(System.Type type, string message) {
        Debug.LogWarningFormat("<color=#{0}>{1}</color>",
            ColorUtility.ToHtmlStringRGB(Color.yellow), ModifyMessage($"{type}: {message}"));
    }

    [Conditional("DEBUG")]
    public static void WriteWarning(this UnityEngine.Object context, string message) {
        Debug.LogWarningFormat(context, "<color=#{0}>{1}</color>",
            ColorUtility.ToHtmlStringRGB(Color.yellow), ModifyMessage(message));
    }
    [Conditional("DEBUG")]
    public static void WriteWarningNonEditor(string message) {
        #if !UNITY_EDITOR && DEBUG
            Debug.LogWarningFormat("<color=#{0}>{1}</color>",
                ColorUtility.ToHtmlStringRGB(Color.yellow), ModifyMessage(message));
        #endif
    }
    [Conditional("DEBUG")]
    public static void WriteWarningNonEditor(this UnityEngine.Object context, string message) {
        #if !UNITY_EDITOR && DEBUG
            WriteWarning(context, message);
        #endif
    }

    public static void DebugDev(this UnityEngine.Object context, string message) {
    }
    public static void DebugDev(System.Type type, string message) {
    }
    public static void DebugDev(string message) {
    }
    static void WriteErrorThreadedImpl(string message, string stacktrace = "") {
    }
    [Conditional("DEBUG")]

    public static void WriteErrorThreaded(string message) {
        WriteErrorThreaded(null, message);
    }
    [Conditional("DEBUG")]

    public static void WriteErrorThreaded(this UnityEngine.Object context, string message) {
        Thread errorThread = new Thread(() => WriteErrorThreadedImpl(message));
        errorThread.Start();
    }
    #nullable disable
    public static bool IsLockHeld() {

        return false;
    }
    static int errorLockCount = 0;
    static Mutex errorLockMutex;

    public static bool GetLock(out int lockCount) {

        lockCount = 0;
        return false;

    }

    public static bool GetLockTimeout(out int lockCount, int timeoutMillis = 2000) {

        lockCount = 0;
        return false;

    }

    public static void ReleaseLock() {
    }
    public static void SetCustomMetaData() {
    }
    [Conditional("DEBUG")]
    public static void WriteException(System.Exception e) {
    }

    [Conditional("DEBUG")]
    public static void WriteError(string message, string stacktrace = null) {
        if (string.IsNullOrEmpty(stacktrace)) {
            Debug.LogErrorFormat("<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGB(Color.red), ModifyMessage(message));
        } else {
            Debug.LogErrorFormat("<color=#{0}>{1}</color>\n{2}", ColorUtility.ToHtmlStringRGB(Color.red), ModifyMessage(message), stacktrace);
        }
    }
    [Conditional("DEBUG")]
    public static void WriteError(this UnityEngine.Object context, string message) {
        Debug.LogErrorFormat(context, "<color=#{0}>{1}</color>", ColorUtility.ToHtmlStringRGB(Color.red), ModifyMessage(message));
    }

    public static string ModifyMessage(string message) {
        if (ShowFrameNumber) {
            message = $"[{FrameCount}] {message}";
        }
        if (ShowTimestamp) {
            message = $"[{DateTime.Now:HH:mm:ss.fff}] {message}";
        }
        return message;
    }
    [Conditional("ENABLE_DEBUGGER")]
    public static void PingObject(this UnityEngine.Object context) {
    }
}
