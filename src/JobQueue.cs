using System;
using System.Collections.Generic;
using UnityEngine;

public class JobQueue
{
    public float TimeLimitCurrentFrame;

    public float MaxTimeCurrentFrame;

    /// <summary>
    /// Const, so the value is compiled into callers; changing it needs them rebuilt.
    /// </summary>
    public const float MaxSecondsPerFrame = 1f;

    public int RecursiveCount;

    public int RecursiveIntData;

    private List<IEnumerator<float>> MyCoroutineStack;

    private int ListJobsIndex;

    private List<JobBase> ListJobs;

    private List<JobBase> ListJobsInsertAfterCurrent;

    private bool ProcessAllOngoing;

    public static JobQueue inst = new JobQueue();

    public Job activeJob;

    private Stack<JobQueueJobs.MethodCall> poolMethodCall = new Stack<JobQueueJobs.MethodCall>();

    private System.Diagnostics.Stopwatch frameTimer = new System.Diagnostics.Stopwatch();

    public JobQueue()
    {
        MyCoroutineStack = new List<IEnumerator<float>>();
        ListJobs = new List<JobBase>();
        ListJobsInsertAfterCurrent = new List<JobBase>();
    }

    public static JobQueue GetInstance()
    {
        return inst;
    }

    public int Count
    {
        get { return ListJobs.Count + ListJobsInsertAfterCurrent.Count; }
    }

    /// <summary>
    /// insertAfterCurrent puts the job right after the one being updated (or first, between frames).
    /// </summary>
    public void AddJob(JobBase job, bool insertAfterCurrent = false)
    {
        job.LastStatus = JobBase.UPDATE_STATUS.InQueue;
        job.inQueueScheduled = Time.realtimeSinceStartup;
        if (insertAfterCurrent)
            ListJobsInsertAfterCurrent.Add(job);
        else
            ListJobs.Add(job);
    }

    public JobQueueJobs.MethodCall getFromPoolMethodCall()
    {
        JobQueueJobs.MethodCall job = poolMethodCall.Count > 0 ? poolMethodCall.Pop() : new JobQueueJobs.MethodCall();
        job.inQueueScheduled = Time.realtimeSinceStartup;
        return job;
    }

    public void ReturnToPool(JobQueueJobs.MethodCall job)
    {
        job.runnable = null;
        poolMethodCall.Push(job);
    }

    /// <summary>
    /// Runs the queued jobs in order, once per frame, within maxSeconds (at most MaxSecondsPerFrame).
    /// A job's dependencies run before it. Done removes the job, CallAgain calls it again while
    /// time is left, YieldFrame ends the frame's work (order is kept), AsyncLoad (and InQueue) leave
    /// the job for the next frame and go on to the next one.
    /// </summary>
    public void Update(float maxSeconds)
    {
        MaxTimeCurrentFrame = Mathf.Min(maxSeconds, MaxSecondsPerFrame);
        frameTimer.Restart();
        TimeLimitCurrentFrame = MaxTimeCurrentFrame;
        InsertAfterCurrent(-1);
        for (ListJobsIndex = 0; ListJobsIndex < ListJobs.Count; )
        {
            JobBase job = ListJobs[ListJobsIndex];
            JobBase run = job.NextToRun();
            JobBase.UPDATE_STATUS status = run.Update(this);
            run.LastStatus = status;
            InsertAfterCurrent(ListJobsIndex);
            bool timeLeft = frameTimer.Elapsed.TotalSeconds < TimeLimitCurrentFrame;
            if (status == JobBase.UPDATE_STATUS.Done)
            {
                if (run != job)
                {
                    job.DependencyDone(run);
                    run.Release();
                    if (!timeLeft)
                        break;
                    continue;
                }
                ListJobs.RemoveAt(ListJobsIndex);
                job.Release();
            }
            else if (status == JobBase.UPDATE_STATUS.YieldFrame)
                break;
            else if (status != JobBase.UPDATE_STATUS.CallAgain)
                ListJobsIndex++;
            if (!timeLeft)
                break;
        }
        ListJobsIndex = 0;
    }

    private void InsertAfterCurrent(int index)
    {
        if (ListJobsInsertAfterCurrent.Count == 0)
            return;
        ListJobs.InsertRange(index + 1, ListJobsInsertAfterCurrent);
        ListJobsInsertAfterCurrent.Clear();
    }

    public abstract class JobBase
    {
        public short Index;

        public byte State;

        public byte RandomIndex;

        /// <summary>
        /// InQueue is the enum's zero value, so a new job reads InQueue here until assigned.
        /// </summary>
        public UPDATE_STATUS LastStatus;

        public JOB_STEP jobStep;

        public string debugText;

        public float inQueueScheduled;

        private List<JobBase> dependencies;

        public enum JOB_STEP : byte
        {
            WAITING,
            LOADING,
            FINISHING,
            FINISHED
        }

        /// <summary>
        /// The job runs only after its dependencies are done (the dependency is not queued itself).
        /// </summary>
        public void AddDependency(JobBase job)
        {
            if (dependencies == null)
                dependencies = new List<JobBase>();
            dependencies.Add(job);
        }

        public JobBase NextToRun()
        {
            return dependencies != null && dependencies.Count > 0 ? dependencies[0].NextToRun() : this;
        }

        public void DependencyDone(JobBase job)
        {
            if (!dependencies.Remove(job))
                dependencies[0].DependencyDone(job);
        }

        /// <summary>
        /// Called once the job has left the queue; pooled jobs go back to their pool.
        /// </summary>
        public virtual void Release()
        {
        }

        public abstract UPDATE_STATUS Update(JobQueue jobQueue);

        public enum UPDATE_STATUS : byte
        {
            InQueue,
            Done,
            CallAgain,
            AsyncLoad,
            YieldFrame
        }
    }
}
