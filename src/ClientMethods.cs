/*
 * Forwards each distinct problem text to the server once while the process runs; a repeat is
 * skipped because HashSet.Add returns false.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ClientMethods
{
	private static readonly HashSet<string> problemsSent = new HashSet<string>();

	public static void SendProblemToServerOnce(string problem)
	{
		if (problemsSent.Add(problem))
			MainBase.SendErrorMessageToServer(problem);
	}
}
