// Stand-in for UnityEngine (headless): Application (paths, platform, log callbacks, Quit).
using System;
using System.IO;
using System.Reflection;
namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;
        public static event Action quitting;
        internal static void Raise(string text, string stack, LogType type)
        {
            if (s_InLog) return;
            s_InLog = true;
            try
            {
                if (Environment.CurrentManagedThreadId == s_MainThread) logMessageReceived?.Invoke(text, stack, type);
                logMessageReceivedThreaded?.Invoke(text, stack, type);
            }
            catch (Exception) { }
            finally { s_InLog = false; }
        }
        [ThreadStatic] static bool s_InLog;
        internal static int s_MainThread = Environment.CurrentManagedThreadId;
        internal static void RaiseQuitting() => quitting?.Invoke();
        internal static void ResetAll() { logMessageReceived = null; logMessageReceivedThreaded = null; lowMemory = null; quitting = null; targetFrameRate = -1; }

        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("SECURITY_DATA");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "security-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        /// <summary>
        /// Always LinuxPlayer, whatever machine runs it; Unity reports the actual platform.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform => false;
        public static bool isPlaying => true;
        static Assembly Entry => Assembly.GetEntryAssembly() ?? typeof(Application).Assembly;
        public static string version => Entry.GetName().Version?.ToString(3) ?? "1.0.0";
        public static string productName => Entry.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? Entry.GetName().Name;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always NotReachable, even with a network up, unlike Unity.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
        public static void Quit() => Quit(0);
        /// <summary>
        /// The exit code is ignored and only Host.s_Quit is set, rather than Unity closing the
        /// player.
        /// </summary>
        public static void Quit(int exitCode) { Host.s_Quit = true; }
    }
}
