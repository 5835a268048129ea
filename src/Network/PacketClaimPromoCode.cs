
namespace Network
{
	public class PacketClaimPromoCode : Packet
	{
		public PacketClaimPromoCode(short id, int len, ByteData data) : base(id)
		{
			// Read in wire order: two 32-bit ints, then the code and rewards strings. Reordering
			// these reads breaks decoding.
			this.result = (int)data.read_int32();
			this.waitSeconds = (int)data.read_int32();
			this.code = data.read_string();
			this.rewards = data.read_string();
		}

		public PacketClaimPromoCode(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public int result;

		public int waitSeconds;

		public short codeLen;

		public string code;

		public short rewardsLen;

		public string rewards;
	}
}
