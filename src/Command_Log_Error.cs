/// <summary>
/// An error report carrying its message text and stack trace.
/// </summary>
public class Command_Log_Error
{
	public string text;
	public string stackTrace;

	public Command_Log_Error(string text, string stackTrace)
	{
		this.text = text;
		this.stackTrace = stackTrace;
	}
}
