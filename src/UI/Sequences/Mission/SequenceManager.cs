/*
 * Keeps the last awoken SequenceManager as Instance and references the mission reward sets.
 */
using UnityEngine;

namespace UI.Sequences.Mission
{
	public class SequenceManager : MonoBehaviour
	{
		public static SequenceManager Instance { get; private set; }

		public MissionRewardSets testMonoBehavior;

		private void Awake()
		{
			Instance = this;
		}
	}
}
