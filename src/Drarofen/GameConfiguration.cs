using UnityEngine;

namespace Drarofen
{
	public class GameConfiguration : MonoBehaviour
	{
		public static GameConfiguration Instance { get; private set; }

		// The side-quest (mission reward) set in use: 0 none, 1 or 2.
		public int SideQuestSet;

		private void Awake()
		{
			Instance = this;
		}
	}
}
