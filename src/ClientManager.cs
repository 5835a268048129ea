/*
 * SendToServer only logs the error command's text with a not-sent note; the stack trace is not
 * logged.
 */
using UnityEngine;

public class ClientManager
{
	public static readonly ClientManager Instance = new ClientManager();

	public NetworkIndicator networkIndicator;

	public void SendToServer(Command_Log_Error command)
	{
		Debug.Log("ClientManager: no server connection, not sent: " + command.text);
	}
}
