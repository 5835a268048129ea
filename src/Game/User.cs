using UnityEngine;

namespace Game
{
	public class User : MonoBehaviour
	{
		public static User instance { get; private set; }

		// Days the player has played, counted from the first day.
		public int bascketGameDay;

		private void Awake()
		{
			instance = this;
		}
	}
}
