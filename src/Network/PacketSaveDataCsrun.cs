
namespace Network
{
	public class PacketSaveDataCsrun : Packet
	{
		public PacketSaveDataCsrun(short id, int len, ByteData data) : base(id)
		{
			// The version is read first, ahead of every block.
			this.version = data.read_int16();
			// Each length is read just before its byte block, and the block order must match the
			// sender's.
			this.intsLen = data.read_int16();
			this.ints = data.read_bytes();
			this.longsLen = data.read_int16();
			this.longs = data.read_bytes();
			this.charactersLen = data.read_int16();
			this.characters = data.read_bytes();
			this.vehiclesLen = data.read_int16();
			this.vehicles = data.read_bytes();
			this.mysteryBoxesLen = data.read_int16();
			this.mysteryBoxes = data.read_bytes();
			// Unlike the other block lengths, this one is 32 bits, taking four bytes on the wire.
			this.extraLen = (int)data.read_int32();
			this.extra = data.read_bytes();
		}

		public PacketSaveDataCsrun(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public short version;

		public short intsLen;

		public byte[] ints;

		public short longsLen;

		public byte[] longs;

		public short charactersLen;

		public byte[] characters;

		public short vehiclesLen;

		public byte[] vehicles;

		public short mysteryBoxesLen;

		public byte[] mysteryBoxes;

		public int extraLen;

		public byte[] extra;
	}
}
