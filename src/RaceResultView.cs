/*
 * Race result view with position, best-time and race-time texts, plus an init taking these values.
 */
using UnityEngine;
using TMPro;

public class RaceResultView : MonoBehaviour
{
	private void Awake()
	{
	}

	public void init(int finalPos, bool newRecord, float raceTime)
	{
	}

	public TextMeshProUGUI PositionText;

	public TextMeshProUGUI BestTimeText;

	public TextMeshProUGUI RaceTimeText;
}
