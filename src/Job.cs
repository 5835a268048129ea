using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Mesh combiner job on the JobQueue: its function runs on a worker thread once per group of the
/// CombineGroupList, one group after the other (the function reads its group from
/// jobQueue.activeJob.group). When every group has left the list, the outputs become meshes on
/// the main thread and the list is marked Done. While it works it holds the queue's frame, so only
/// one combine job is active at a time.
/// </summary>
public class Job : JobQueue.JobBase
{
	public delegate void JobFunc(object data);

	public JobFunc func;

	public object data;

	public MeshCombiner.CombineGroup group;

	public float lastFrameTime;

	private readonly List<MeshCombiner.CombineGroup> started = new List<MeshCombiner.CombineGroup>();

	public Job(JobFunc func, object data)
	{
		this.func = func;
		this.data = data;
	}

	public override UPDATE_STATUS Update(JobQueue jobQueue)
	{
		jobQueue.activeJob = this;
		MeshCombiner.CombineGroupList groupList = (MeshCombiner.CombineGroupList)data;
		MeshCombiner.CombineGroup next = null;
		lock (groupList)
		{
			if (group != null && groupList.listGroups.Contains(group))
				return UPDATE_STATUS.YieldFrame;
			next = groupList.listGroups.Find(g => !started.Contains(g));
		}
		if (next != null)
		{
			group = next;
			started.Add(next);
			lastFrameTime = Time.realtimeSinceStartup;
			new Thread(() => Run(groupList, next)) { IsBackground = true }.Start();
			return UPDATE_STATUS.YieldFrame;
		}
		foreach (MeshCombiner.CombineGroup done in started)
		{
			foreach (MeshCombiner.MeshCombineOutput output in done.ListOutput)
			{
				if (!output.Done)
					continue;
				MeshCombiner.InstantiateMeshOutput(output, done);
				groupList.meshCombiner.OutputDoneMeshDataSet(output, groupList);
			}
		}
		groupList.Done = true;
		jobQueue.activeJob = null;
		return UPDATE_STATUS.Done;
	}

	private void Run(MeshCombiner.CombineGroupList groupList, MeshCombiner.CombineGroup mine)
	{
		try
		{
			func(data);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
			lock (groupList)
				groupList.listGroups.Remove(mine);
		}
	}
}
