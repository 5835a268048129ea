
/*
 * Decodes a promo-code claim reply in fixed order: result and waitSeconds as 32-bit integers, then
 * code and rewards as length-prefixed strings.
 */
namespace Network
{
	public class PacketClaimPromoCode : Packet
	{
		public PacketClaimPromoCode(short id, int len, ByteData data) : base(id)
		{
			this.result = (int)data.readInt32();
			this.waitSeconds = (int)data.readInt32();
			// The 16-bit prefix is kept in codeLen and also passed to readString as the length;
			// rewards follows the same pattern.
			this.code = data.readString(this.codeLen = data.readInt16());
			this.rewards = data.readString(this.rewardsLen = data.readInt16());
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
