namespace JobQueueJobs {
	// Token: 0x020003CF RID: 975
	public class IntReference {
		// Token: 0x040023C7 RID: 9159
		public int Value;
	}
}
