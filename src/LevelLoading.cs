/*
 * Registers itself as the shared LevelLoading instance, and asks Main to load the LevelLoading
 * menu when loading starts.
 */
using UnityEngine;

public class LevelLoading : MonoBehaviour
{
	public static LevelLoading instance;

	private void Awake()
	{
		instance = this;
	}

	public void StartLoading()
	{
		Main.instance.loadMenu("LevelLoading");
	}
}
