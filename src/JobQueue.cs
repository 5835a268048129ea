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

    public abstract class JobBase
    {
        public short Index;

        public byte State;

        public byte RandomIndex;

        /// <summary>
        /// InQueue is the enum's zero value, so a new job reads InQueue here until assigned.
        /// </summary>
        public UPDATE_STATUS LastStatus;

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
