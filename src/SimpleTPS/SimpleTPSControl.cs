/*
 * Exposes its last-awoken instance and adds fixed-step time each time OnFixedUpdate is called.
 */
using UnityEngine;

namespace SimpleTPS
{
	public class SimpleTPSControl : MonoBehaviour
	{
		public static SimpleTPSControl me;

		public float fixedTime;

		private void Awake()
		{
			me = this;
		}

		public void OnFixedUpdate()
		{
			fixedTime += MainBase.fixedDeltaTime;
		}
	}
}
