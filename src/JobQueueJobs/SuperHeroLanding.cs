using static JobQueue;

namespace JobQueueJobs
{
	/// <summary>
	/// Job of LevelController (its scheduling in LevelController is still emptied); it has no steps of its own yet and ends at once.
	/// </summary>
	public partial class SuperHeroLanding : JobBase
	{
		public override UPDATE_STATUS Update(JobQueue jobQueue)
		{
			return UPDATE_STATUS.Done;
		}
	}
}
