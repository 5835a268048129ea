
/*
 * Declares plain data carriers for network messages: packet classes derived from Packet plus small
 * metadata structs, with no behaviour of their own. Variable-size content is held as a length or
 * count field declared just before the array or string it sizes, such as saveDataLen before
 * saveData. Any code that reads or writes these types must keep each length field in step with its
 * array.
 */
namespace Network
{
	public class PacketGetHighscores : Packet
	{
		public struct Highscore
		{
			public long userId;
			public int score;
			public int rank;
			/// <summary>
			/// Each entry keeps an offset and length as numbers instead of a string, and the raw
			/// name bytes sit in the shared nicks array.
			/// </summary>
			public int offsetNick;
			public sbyte nickLen;
		}
		public int offset;
		public int count;
		public long extraUserId;
		public int extraRank;
		public int extraScore;
		public sbyte extraNameLen;
		public string extraName;
		public int countHighscores;
		public Highscore[] highscores;
		public int nicksLen;
		public byte[] nicks;
		public sbyte status;
		public sbyte friendsOnly;
	}
	public class PacketResolveSomeId : Packet
	{
		public struct Account
		{
			public long userId;
			public short offsetSomeId;
			public sbyte someIdLen;
		}
		public sbyte someNetwork;
		public sbyte status;
		public sbyte countAccounts;
		public Account[] accounts;
		public short someIdsLen;
		public byte[] someIds;
	}
	public class PacketGDPR : Packet
	{
		public class DataField
		{
			public int fieldType;
			public int rawDataLen;
			public byte[] rawData;
		}
		/// <summary>
		/// Eight bytes is the two int fields fieldType and rawDataLen (4 + 4). The variable rawData
		/// bytes are not included.
		/// </summary>
		public const long unpackedSizeof_DataField = 8L;
		public int requestType;
		public int responseStatus;
		public long userId;
		public short textLen;
		public string text;
		public short countDataFields;
		public DataField[] dataFields;
	}
	public class PacketSaveDataFenvaza : Packet
	{
		public int version;
		public int timestamp;
		public int generationCount;
		public int saveDataLen;
		public byte[] saveData;
		public short hashLen;
		public byte[] hash;
	}
	public struct LocationIdRaceId
	{
		public byte locationId;
		public byte raceId;
	}
	public struct GhostDataPackMetaData_V2
	{
		public byte version;
		public LocationIdRaceId locationIdRaceId;
		public ushort dataGhostCount;
		public const byte CurrentVersion = 1;
		/// <summary>
		/// Five bytes is version (1) plus the two byte fields of locationIdRaceId (2) plus
		/// dataGhostCount as a ushort (2).
		/// </summary>
		public const uint LengthVersion1 = 5u;
		public const uint LengthCurrentVersion = 5u;
	}
	public struct QualifierIdArenaId
	{
		public byte qualifierId;
		public byte arenaId;
	}
	public struct GhostDataPackMetaData
	{
		public byte version;
		public QualifierIdArenaId qualifierArenaId;
		public ushort dataGhostCount;
		public const byte CurrentVersion = 1;
		/// <summary>
		/// Same five-byte layout as the V2 metadata: one version byte, two id bytes and the
		/// two-byte ghost count.
		/// </summary>
		public const uint LengthVersion1 = 5u;
		public const uint LengthCurrentVersion = 5u;
	}
	public class PacketSharedData : Packet
	{
		public sbyte action;
		public sbyte handleStatus;
		public short type;
		public int uniqueId;
		public long timestamp;
		public int elemCount;
		public int metaDataLen;
		public byte[] metaData;
		public int urlLen;
		public byte[] url;
		public int dataLen;
		public byte[] _data;
	}
}
