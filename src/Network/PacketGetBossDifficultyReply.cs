
/*
 * Decodes a boss-difficulty reply: stage number, an 8-bit handleStatus, then a passed/total count
 * pair and an average power for a low group and a high group, and finally currentPower.
 */
namespace Network
{
	public class PacketGetBossDifficultyReply : Packet
	{
		public PacketGetBossDifficultyReply(short id, int len, ByteData data) : base(id)
		{
			this.stageNumber = (int)data.readInt32();
			// handleStatus is a single signed byte, unlike the 16-bit counts that follow it.
			this.handleStatus = data.readInt8();
			this.lowCountPassed = data.readInt16();
			this.lowCountTotal = data.readInt16();
			this.lowAvgPower = data.readDouble();
			this.highCountPassed = data.readInt16();
			this.highCountTotal = data.readInt16();
			this.highAvgPower = data.readDouble();
			this.currentPower = data.readDouble();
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
