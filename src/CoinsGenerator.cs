using System.Collections.Generic;
using UnityEngine;

// Coins shown flying to the counter at the end of a race: their start points and the common target.
public class CoinsGenerator : MonoBehaviour
{
	public static CoinsGenerator Instance { get; private set; }

	public Transform allCoinTargetsTransform;
	public List<Vector3> coinsTargetInitPos = new List<Vector3>();

	private void Awake()
	{
		Instance = this;
	}
}
