using System;
using System.Collections;
using UnityEngine;

namespace DraraRel.Assets.Game_Scripts
{
	public static class MonoBehaviourExtensions
	{
		// Runs action after delay seconds, on a coroutine of behaviour.
		public static Coroutine NewInvoke(this MonoBehaviour behaviour, Action action, float delay)
		{
			return behaviour.StartCoroutine(InvokeAfter(action, delay));
		}

		private static IEnumerator InvokeAfter(Action action, float delay)
		{
			yield return new WaitForSeconds(delay);
			action();
		}
	}
}
