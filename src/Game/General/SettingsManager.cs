using System;
using UnityEngine;

namespace Game.General
{
	public class SettingsManager : MonoBehaviour
	{
		public static SettingsManager instance { get; private set; }

		public GameSettings gameSettings;

		private void Awake()
		{
			instance = this;
		}

		[Serializable]
		public class GameSettings
		{
			// The day from which saved mission progress is kept.
			public int Day2;
		}
	}
}
