/*
 * Thin wrappers that pass text to Unity's log as plain messages or warnings.
 */
namespace CALVADOR.Diagnostics
{
	public static class DiagnosticsModule
	{
		public static void Log(string text)
		{
			UnityEngine.Debug.Log(text);
		}

		public static void LogWarning(string text)
		{
			UnityEngine.Debug.LogWarning(text);
		}
	}
}
