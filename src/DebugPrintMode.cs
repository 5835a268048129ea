public static class DebugPrintMode
{
	// Input events are written to the log when set.
	public static bool printInputs;
}
