// Stand-in for UnityEngine (headless): Debug (one line per message on stdout, raises Application.logMessageReceived).
using System;
namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public partial class Debug
    {
        /// <summary>
        /// Always false here, whereas Unity reports true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
        public static bool developerConsoleVisible { get; set; }
        internal static void Write(LogType type, string text, string stack)
        {
            string prefix = type switch { LogType.Log => "", LogType.Warning => "Warning: ", LogType.Assert => "Assert: ", LogType.Exception => "Exception: ", _ => "Error: " };
            string line = (prefix + text + (type == LogType.Exception && stack != null ? " | " + stack.Trim() : "")).Replace("\r", "").Replace("\n", " | ");
            lock (typeof(Debug)) Console.Out.WriteLine(line);
            Application.Raise(text, stack ?? "", type);
        }
        static string S(object o) => o?.ToString() ?? "Null";
        public static void Log(object message) => Write(LogType.Log, S(message), null);
        /// <summary>
        /// The context object is ignored; in Unity it links the console message to that object in
        /// the editor.
        /// </summary>
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => Write(LogType.Warning, S(message), null);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogWarningFormat(Object context, string format, params object[] args) => LogWarningFormat(format, args);
        public static void LogError(object message) => Write(LogType.Error, S(message), null);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogErrorFormat(Object context, string format, params object[] args) => LogErrorFormat(format, args);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace);
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, S(message), null); }
        public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message, null); }
        /// <summary>
        /// Empty body, so nothing is drawn, whereas Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0f, bool depthTest = true) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0f, bool depthTest = true) { }
    }
}
