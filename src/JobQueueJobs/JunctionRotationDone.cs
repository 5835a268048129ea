using static JobQueue;
using UnityEngine;

namespace JobQueueJobs
{
	/// <summary>
	/// A JobBase job built from one BlockPromise and driven by the JobQueue through Update, with a
	/// private helper that takes a single Block.
	/// </summary>
	public class JunctionRotationDone : JobBase
	{
		private BlockPromise blockPromise;
		private float zMin;
		private float zMax;
		private float playerPosZ;

		public JunctionRotationDone(BlockPromise blockPromise)
		{

		}

		public override UPDATE_STATUS Update(JobQueue jobQueue)
		{
			return default(UPDATE_STATUS);
		}

		private void DisableBlock(Block block)
		{

		}
	}
}
