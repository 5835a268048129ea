/*
 * Checks how JobQueue steps its work once per frame. A pooled method call and a job with one
 * dependency are queued in the same frame, and a log of frame-stamped entries shows their order.
 * Steps logs its name and the frame on each Update.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class JobQueueTests
{
    class Steps : JobQueue.JobBase
    {
        public List<string> log;
        public string name;
        public int yields;

        public override UPDATE_STATUS Update(JobQueue jobQueue)
        {
            log.Add(name + Time.frameCount);
            // With yields set to 2, the job returns YieldFrame twice and Done on its third Update,
            // so it logs three frames.
            return yields-- > 0 ? UPDATE_STATUS.YieldFrame : UPDATE_STATUS.Done;
        }
    }

    [Fact]
    public void QueuedJobsStepEachFrameDependenciesFirstAndPooledCallsReturnToThePool()
    {
        BootTests.Boot(120);
        var log = new List<string>();
        int frame = Time.frameCount + 1;
        var call = JobQueue.inst.getFromPoolMethodCall();
        call.runnable = () => log.Add("call" + Time.frameCount);
        JobQueue.inst.AddJob(call);
        var job = new Steps { log = log, name = "job", yields = 2 };
        job.AddDependency(new Steps { log = log, name = "dependency" });
        JobQueue.inst.AddJob(job);
        Host.Step(4);
        // Both the call and the dependency run in the first frame, before the job.
        Assert.Equal(new[] { "call" + frame, "dependency" + frame, "job" + frame, "job" + (frame + 1), "job" + (frame + 2) }, log);
        Assert.Equal(0, JobQueue.inst.Count);
        // Asking the pool again returns the same call object, so a finished call goes back to the
        // pool.
        Assert.Same(call, JobQueue.inst.getFromPoolMethodCall());
    }
}
