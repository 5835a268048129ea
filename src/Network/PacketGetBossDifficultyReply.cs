
namespace Network
{
	/// <summary>
	/// Difficulty statistics for one stage: a low and a high group, each with pass counts and an
	/// average power, then the current power.
	/// </summary>
	public class PacketGetBossDifficultyReply : Packet
	{
		public PacketGetBossDifficultyReply(short id, int len, ByteData data) : base(id)
		{
			this.stageNumber = (int)data.read_int32();
			this.handleStatus = data.read_sbyte();
			// Each group is a 16-bit passed count, a 16-bit total, and a double average. The
			// payload is 4+1+2×(2+2+8)+8 = 37 bytes.
			this.lowCountPassed = data.read_int16();
			this.lowCountTotal = data.read_int16();
			this.lowAvgPower = data.read_double();
			this.highCountPassed = data.read_int16();
			this.highCountTotal = data.read_int16();
			this.highAvgPower = data.read_double();
			this.currentPower = data.read_double();
		}

		public PacketGetBossDifficultyReply(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public int stageNumber;

		public sbyte handleStatus;

		public short lowCountPassed;

		public short lowCountTotal;

		public double lowAvgPower;

		public short highCountPassed;

		public short highCountTotal;

		public double highAvgPower;

		public double currentPower;
	}
}
