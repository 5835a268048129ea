using System;
using System.Diagnostics;
using UnityEngine;

// One runner of a race: stamina and energy, distance and race time, its power-ups and its place among the others.
public class JobPlayer
{
	public string UserID;
	public int Position;
	public int Pos;
	public float YawSpeedTarget;
	public float Energy;
	public float distanceRan;
	public StaminaLevel staminaLevel = new StaminaLevel();
	public StaminaLevel previousStaminaLevel;
	public RaceSettingsData RaceSettings = new RaceSettingsData();
	public RunnerSettingsData RunnerSettings = new RunnerSettingsData();
	public PowerupEvents PowerupHandler = new PowerupEvents();
	public PowerUpState powerUp = new PowerUpState();
	public Vector4 distanceChangeScares;
	public Stopwatch overallRacingTime = new Stopwatch();
	public EasingClassRef easingsCandy = new EasingClassRef();

	public float GetDistanceRan()
	{
		return distanceRan;
	}

	public float GetRaceTimeRan()
	{
		return (float)overallRacingTime.Elapsed.TotalSeconds;
	}

	public GameObject SpawnContent(Enums.ContentToSpawn content)
	{
		return UnityEngine.Object.Instantiate(OpFramework.InitialSetup.InitialLoader.GetPrefab(content.ToString()));
	}

	public class StaminaLevel
	{
		public string levelName;
		public float energyMax = 100f;
		public bool nerfed;
	}

	public class RaceSettingsData
	{
		// The content shown at a distance of the run, and that distance.
		public ValueTuple<Enums.ContentPreLoad, long> distanceToContent;
	}

	public class RunnerSettingsData
	{
		public bool useSteppedInputs;
	}

	public class PowerupEvents
	{
		public event Action PowerUpTrigger;
		public event Action PowerUpRemoved;
	}

	public class PowerUpState
	{
		public bool hasShield;
	}
}
