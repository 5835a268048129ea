using UnityEngine;

namespace UI.Sequences.Mission
{
	// The reward popup prefab of each side-quest set.
	public class MissionRewardSets : MonoBehaviour
	{
		public GameObject missionRewardSet1;
		public GameObject missionRewardSet2;
	}
}
