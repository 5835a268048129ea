using System;
using System.Collections;
using UnityEngine;

public static class Operation
{
	// Runs action after delay seconds unless owner has been destroyed by then.
	public static IEnumerator DelayExecute(MonoBehaviour owner, float delay, Action action)
	{
		yield return new WaitForSeconds(delay);
		if (owner != null)
		{
			action();
		}
	}
}
