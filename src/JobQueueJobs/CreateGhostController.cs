using UnityEngine;
using static JobQueue;
using Prirarix.Database;

namespace JobQueueJobs
{
    /// <summary>
    /// Job that builds a ghost controller for the replay of an earlier run.
    /// </summary>
    public class CreateGhostController : JobBase
    {
        /// <summary>
        /// spot, cycle and loadPrefab are readonly, so only the constructor can set them. data,
        /// readGhostData and runId stay writable.
        /// </summary>
        readonly private int spot;
        readonly private int cycle;
        private byte[] data;
        private ReadGhostData readGhostData;
        readonly private AsyncLoad loadPrefab;
        public GameObject instance;
        private long runId;

        public CreateGhostController(int spot, int cycle, ReadGhostData readGhostData, AsyncLoad loadPrefab)
        {
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            return default(UPDATE_STATUS);
        }
    }
}
