namespace JobQueueJobs
{
    /// <summary>
    /// Pooled job that calls one method (JobQueue.getFromPoolMethodCall); Release puts it back in the pool.
    /// </summary>
    public class MethodCall : JobQueue.JobBase
    {
        public delegate void Dcallback();

        public Dcallback runnable;

        public Dcallback getRunnable()
        {
            return runnable;
        }

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            if (runnable != null)
                runnable();
            return UPDATE_STATUS.Done;
        }

        public override void Release()
        {
            JobQueue.inst.ReturnToPool(this);
        }
    }
}
