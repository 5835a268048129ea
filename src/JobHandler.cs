public static class JobHandler
{
	// The local runner of the race in progress; null outside a race.
	public static JobPlayer currentPlayer;
}
