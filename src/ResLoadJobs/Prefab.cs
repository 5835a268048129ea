/*
 * Instantiate loads a prefab by Resources path, builds its job and records it as pending.
 * Finished, called on the returned job cast back to InstantiatePrefab, sets the callback that
 * removes the job from pending and hands out the instance. A job that never gets Finished stays in
 * pending until CancelAll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ResLoadJobs
{
	// Prefabs instantiated by Resources path through InstantiatePrefab jobs; the pending ones can be cancelled together.
	public static class Prefab
	{
		private static readonly List<InstantiatePrefab> pending = new List<InstantiatePrefab>();

		public static JobQueue.JobBase Instantiate(Transform parent, string path, float posY, float rotY)
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			// Only a Y offset and a Y rotation are applied, at unit scale.
			InstantiatePrefab job = InstantiatePrefab.Instantiate(prefab.transform, parent, new Vector3(0f, posY, 0f), Quaternion.Euler(0f, rotY, 0f), Vector3.one, true, true);
			pending.Add(job);
			return job;
		}

		public static InstantiatePrefab Finished(this InstantiatePrefab job, Action<Result> onFinished)
		{
			// Assigning onDone replaces any earlier callback, so only the last Finished call takes
			// effect.
			job.onDone = done =>
			{
				// Removing the job first keeps pending limited to jobs whose callback has not run.
				pending.Remove(done);
				onFinished(new Result { instantiatedObject = done.instance.gameObject });
			};
			return job;
		}

		// Jobs still pending finish without calling back.
		public static void CancelAll()
		{
			foreach (InstantiatePrefab job in pending)
			{
				job.onDone = null;
			}
			pending.Clear();
		}

		public class Result
		{
			public GameObject instantiatedObject;
		}
	}
}
