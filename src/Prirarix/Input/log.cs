/*
 * Logs input messages only while DebugPrintMode.printInputs is set.
 */
namespace Prirarix.Input
{
	public static class log
	{
		public static void DebugLogInputs(string message)
		{
			if (DebugPrintMode.printInputs)
			{
				UnityEngine.Debug.Log(message);
			}
		}
	}
}
