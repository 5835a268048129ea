/*
 * Polled by the JobQueue until it turns a loaded prefab and a ghost row from the database into a
 * live ghost object. Update returns AsyncLoad while the prefab is loading and YieldFrame while the
 * read job is NotDone. Once both are ready, a single call instantiates the prefab, makes sure it
 * has a GhostPlaybackController and initializes that controller with a reader over the recorded
 * bytes. The public instance field holds the created object and stays null when no ghost data was
 * found.
 */
using UnityEngine;
using static JobQueue;
using Prirarix.Database;
using Prirarix.GhostData;

namespace JobQueueJobs
{
    public class CreateGhostController : JobBase
    {
        /// <summary>
        /// Used only in the warning logged when the row has no data.
        /// </summary>
        readonly private int spot;
        /// <summary>
        /// Passed unchanged to GhostPlaybackController.Init.
        /// </summary>
        readonly private int cycle;
        private byte[] data;
        private ReadGhostData readGhostData;
        /// <summary>
        /// Its asset is cast to GameObject, so the load must yield a GameObject prefab or the cast
        /// throws.
        /// </summary>
        readonly private AsyncLoad loadPrefab;
        public GameObject instance;
        private long runId;

        public CreateGhostController(int spot, int cycle, ReadGhostData readGhostData, AsyncLoad loadPrefab)
        {
            this.spot = spot;
            this.cycle = cycle;
            this.readGhostData = readGhostData;
            this.loadPrefab = loadPrefab;
            debugText = "CreateGhostController";
        }

        /// <summary>
        /// Waits for the prefab load and the ghost row, then instantiates the prefab and starts its
        /// GhostPlaybackController on the recorded run.
        /// </summary>
        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            // Checked before the database read, so the job keeps reporting AsyncLoad while the
            // prefab is pending, whatever state the read is in.
            if (!loadPrefab.isDone)
                return UPDATE_STATUS.AsyncLoad;
            if (readGhostData.done == (byte)DatabaseBase.JobDoneBase.NotDone)
                return UPDATE_STATUS.YieldFrame;
            // The early return below leaves the step at FINISHING; only the success path reaches
            // FINISHED.
            jobStep = JOB_STEP.FINISHING;
            // A finished read with no row or no raw bytes still ends the job as Done, with nothing
            // created.
            if (readGhostData.ghostData == null || readGhostData.ghostData.rawData == null)
            {
                Debug.LogWarning("CreateGhostController: no ghost data for spot " + spot);
                return UPDATE_STATUS.Done;
            }
            data = readGhostData.ghostData.rawData.data;
            runId = readGhostData.ghostData.runId;
            instance = (GameObject)Object.Instantiate(loadPrefab.asset);
            GhostPlaybackController controller = instance.GetComponent<GhostPlaybackController>();
            // Adding the component when the prefab lacks it gives Init a target in both cases.
            if (controller == null)
                controller = instance.AddComponent<GhostPlaybackController>();
            controller.Init(new GhostDataReader(data), (Enums.Character)readGhostData.ghostData.characterId, default(Enums.AccessoryType), false, cycle, runId);
            jobStep = JOB_STEP.FINISHED;
            return UPDATE_STATUS.Done;
        }
    }
}
