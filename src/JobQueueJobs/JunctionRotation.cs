/*
 * A JobBase job built from a GLOBALTYPE direction, a BlockPromise and a site, which the JobQueue
 * drives through its Update override.
 */
using static JobQueue;
using Prirarix.Base;
using UnityEngine;

namespace JobQueueJobs
{
	public class JunctionRotation : JobBase
	{
		private Vector3 degrees;
		private float inTime;
		private BlockPromise[] transformsToRotate;
		private GLOBALTYPE JunctionDirection;
		private Enums.Site site;
		private BlockPromise blockPromise;
		private float rTime;
		private Quaternion fromAngle;
		private Quaternion toAngle;
		private int max;
		private Vector3 rotatorPos;
		private Vector3[] startPositions;
		private Quaternion[] startRotations;
		private float startPosZ;

		public JunctionRotation(GLOBALTYPE JunctionDirection, BlockPromise blockPromise, Enums.Site site)
		{
		}

		public override UPDATE_STATUS Update(JobQueue jobQueue)
		{
			return default(UPDATE_STATUS);
		}
	}
}
