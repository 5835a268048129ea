using UnityEngine;

// The menu's game view: the player character that the trophy road follows.
public class GameView : MonoBehaviour
{
	public static GameView I { get; private set; }

	public PlayerRef pController = new PlayerRef();

	private void Awake()
	{
		I = this;
	}

	[System.Serializable]
	public class PlayerRef
	{
		public Transform player;
	}
}
