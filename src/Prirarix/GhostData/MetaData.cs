using UnityEngine;
using Network;

namespace Prirarix.GhostData
{
	/// <summary>
	/// Declared unsafe because the fixed buffers below are inline arrays stored in the struct
	/// itself.
	/// </summary>
	public unsafe struct MetaData
	{
		public short multiplayerVersion;
		public short multiplayerRaceId;
		public byte locationId;
		public short spot;
		public Enums.Character characterId;
		public int runDurationMillis;
		public int runLength;
		public int score;
		public long playerId;
		public int timestamp;
		public long runId;

		/// <summary>
		/// Sizes both fixed buffers, so changing it changes the struct layout. Fixed buffer element
		/// access is not bounds-checked, so valid indices are 0 to 8.
		/// </summary>
		public const int CustomizationSlotCount = 9;
		public fixed sbyte customizationSlotChoices[CustomizationSlotCount];
		public fixed sbyte customizationSlotColors[CustomizationSlotCount];

		/// <summary>
		/// Fixed playerId values. Compare playerId against these names rather than the literals 1
		/// and 2.
		/// </summary>
		public const long RandomGeneratedPlayerId = 1;
		public const long BotPlayerId = 2;

		/// <summary>
		/// V2 is 30 bytes longer than V1 (61 versus 31).
		/// </summary>
		private const int DataLengthV1 = 31;
		private const int DataLengthV2 = 61;
		/// <summary>
		/// Points at the newest layout, so adding a layout means repointing this alias.
		/// </summary>
		private const int DataLengthLatest = DataLengthV2;

		public MetaData(
			short multiplayerVersion,
			short multiplayerRaceId,
			byte locationId,
			short spot,
			Enums.Character characterId,
			int runDurationMillis,
			int runLength,
			int score,
			long playerId
			)
		{
			// Zeroes every field first, including timestamp, runId and both fixed buffers, which
			// no parameter sets.
			this = default(MetaData);
			this.multiplayerVersion = multiplayerVersion;
			this.multiplayerRaceId = multiplayerRaceId;
			this.locationId = locationId;
			this.spot = spot;
			this.characterId = characterId;
			this.runDurationMillis = runDurationMillis;
			this.runLength = runLength;
			this.score = score;
			this.playerId = playerId;
		}

    public bool Deserialize(ByteData byteData, sbyte ghostDataVersion)
    {
      bool a;
      a = default(bool);
      return a;
    }

    private void ReadV1(ByteData byteData) { }

    private void ReadV2(ByteData byteData) { }

    private void ReadV3(ByteData byteData) { }

    public void Serialize(ByteData byteData, int offset)
    {
    }

    public void ReserveBytes(ByteData byteData)
    {
    }

    public override string ToString()
    {
      return null;
    }
  }
}
