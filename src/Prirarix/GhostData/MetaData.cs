/*
 * Metadata of a recorded run, such as race, location, character, duration, length, score and
 * player, read from and written to a ByteData in one of three little-endian layouts. Deserialize
 * picks the layout from its version argument; each layout reads the previous one first, then its
 * extra fields. Serialize writes the V3 layout only, and ReserveBytes skips room at a position
 * before it is filled.
 */
using UnityEngine;
using Network;

namespace Prirarix.GhostData
{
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

		public sbyte version;
		public int trackId;
		public sbyte characterType;
		public string userId;

		public const int CustomizationSlotCount = 9;
		/// <summary>
		/// Fixed buffers keep the nine slot values inline in the struct, which is why it is
		/// declared unsafe.
		/// </summary>
		public fixed sbyte customizationSlotChoices[CustomizationSlotCount];
		public fixed sbyte customizationSlotColors[CustomizationSlotCount];

		public const long RandomGeneratedPlayerId = 1;
		public const long BotPlayerId = 2;

		/// <summary>
		/// 31 = 2+2+1+2 bytes of short and byte fields, four ints at 4 and one long at 8; V2 adds
		/// an int, a long and two 9-byte slot arrays for 61.
		/// </summary>
		private const int DataLengthV1 = 31;
		private const int DataLengthV2 = 61;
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
			// Zeroes every field first, fixed buffers included, since a struct constructor must
			// assign all fields.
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

    /// <summary>
    /// Reads the version byte and the layout of that version (V1 31 bytes, V2 61, V3 = V2 plus
    /// trackId, characterType and userId) from byteData.pos. False for an unknown version or too
    /// few bytes.
    /// </summary>
    public bool Deserialize(ByteData byteData, sbyte ghostDataVersion)
    {
      // For V3 this first check uses the V2 size of 62 bytes; on this failure pos has not moved.
      if (ghostDataVersion < 1 || ghostDataVersion > 3 || !byteData.OnRead(1 + (ghostDataVersion == 1 ? DataLengthV1 : DataLengthV2)))
        return false;
      // The stored version byte is kept, but the ghostDataVersion argument alone picks the layout.
      version = byteData.readInt8();
      if (ghostDataVersion == 1)
        ReadV1(byteData);
      else if (ghostDataVersion == 2)
        ReadV2(byteData);
      else
      {
        // V3 needs 68 more bytes after the version byte: 61 fixed, then trackId, characterType and
        // the 2-byte userId length. A false here leaves pos one byte ahead.
        if (!byteData.OnRead(DataLengthV2 + 7))
          return false;
        ReadV3(byteData);
      }
      return true;
    }

    private void ReadV1(ByteData byteData)
    {
      multiplayerVersion = byteData.readInt16();
      multiplayerRaceId = byteData.readInt16();
      locationId = (byte)byteData.readInt8();
      spot = byteData.readInt16();
      characterId = (Enums.Character)byteData.readInt32();
      runDurationMillis = byteData.readInt32();
      runLength = byteData.readInt32();
      score = byteData.readInt32();
      playerId = byteData.readInt64();
    }

    private void ReadV2(ByteData byteData)
    {
      ReadV1(byteData);
      timestamp = byteData.readInt32();
      runId = byteData.readInt64();
      for (int i = 0; i < CustomizationSlotCount; i++)
        customizationSlotChoices[i] = byteData.readInt8();
      for (int i = 0; i < CustomizationSlotCount; i++)
        customizationSlotColors[i] = byteData.readInt8();
    }

    private void ReadV3(ByteData byteData)
    {
      ReadV2(byteData);
      trackId = byteData.readInt32();
      characterType = byteData.readInt8();
      short userIdLength = byteData.readInt16();
      // When the stated length exceeds what is left, userId is null and pos stays just after the
      // length field.
      userId = byteData.OnRead(userIdLength) ? byteData.readString(userIdLength) : null;
    }

    /// <summary>
    /// Writes the version byte and the V3 layout at offset.
    /// </summary>
    public void Serialize(ByteData byteData, int offset)
    {
      // pos ends after the last byte written, and the array must already hold offset + 69 + the
      // UTF-8 length of userId, as ByteData never grows it.
      byteData.pos = offset;
      byteData.writeInt8(version);
      byteData.writeInt16(multiplayerVersion);
      byteData.writeInt16(multiplayerRaceId);
      byteData.writeInt8((sbyte)locationId);
      byteData.writeInt16(spot);
      byteData.writeInt32((int)characterId);
      byteData.writeInt32(runDurationMillis);
      byteData.writeInt32(runLength);
      byteData.writeInt32(score);
      byteData.writeInt64(playerId);
      byteData.writeInt32(timestamp);
      byteData.writeInt64(runId);
      for (int i = 0; i < CustomizationSlotCount; i++)
        byteData.writeInt8(customizationSlotChoices[i]);
      for (int i = 0; i < CustomizationSlotCount; i++)
        byteData.writeInt8(customizationSlotColors[i]);
      byteData.writeInt32(trackId);
      byteData.writeInt8(characterType);
      // A null userId is written as length 0, which ReadV3 reads back as an empty string.
      byte[] userIdBytes = System.Text.Encoding.UTF8.GetBytes(userId ?? "");
      byteData.writeInt16((short)userIdBytes.Length);
      byteData.writeByteArray(userIdBytes);
    }

    /// <summary>
    /// Skips the room of the version byte and the fixed part, to be filled by Serialize later.
    /// </summary>
    public void ReserveBytes(ByteData byteData)
    {
      byteData.pos += 1 + DataLengthLatest;
    }

    public override string ToString()
    {
      return $"MetaData(version: {version}, multiplayerVersion: {multiplayerVersion}, raceId: {multiplayerRaceId}, locationId: {locationId}, spot: {spot}, characterId: {characterId}, runDurationMillis: {runDurationMillis}, runLength: {runLength}, score: {score}, playerId: {playerId}, timestamp: {timestamp}, runId: {runId}, trackId: {trackId}, characterType: {characterType}, userId: {userId})";
    }
  }
}
