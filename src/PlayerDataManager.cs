using Prirarix.UserDataHandling;
using UnityEngine;

// The player's saved flags as the tutorials use them: tutorialSave is the first of the menu tutorials' done-flags.
public class PlayerDataManager : MonoBehaviour
{
	private static PlayerDataManager instance;

	public IntValueFlag tutorialSave = IntValueFlag.TutorialDone;
	public UserData userData = new UserData();

	public static PlayerDataManager GetOrCreateInstance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<PlayerDataManager>();
				if (instance == null)
				{
					instance = new GameObject("PlayerDataManager").AddComponent<PlayerDataManager>();
				}
			}
			return instance;
		}
	}
}
