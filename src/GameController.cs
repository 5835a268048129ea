/*
 * Shared game state: a single instance holds scene-loading choices, a cache of sprites keyed by
 * string, and save data counting ads watched; WatchAds is a separate static count.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController
{
	public static readonly GameController Instance = new GameController();
	public static int WatchAds;

	public bool loadToTutorial;
	public string AnySceneNameToLoad;
	public Dictionary<string, Sprite> currentlyLoadedImages = new Dictionary<string, Sprite>();
	public GameSaveData SaveData = new GameSaveData();

	public class GameSaveData
	{
		public int totalAdsWatched;
	}
}
