namespace Server.Shared
{
    /// <summary>
    /// Log lines of code shared with the server; line is the caller's source line.
    /// </summary>
    public static class Logger
    {
        public static void Warning(string message, int line)
        {
            UnityEngine.Debug.LogWarning(message + " (" + line + ")");
        }

        public static void Error(string message, int line)
        {
            UnityEngine.Debug.LogError(message + " (" + line + ")");
        }
    }
}
