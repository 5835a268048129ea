
/*
 * Decodes a save snapshot that starts with a 16-bit version, then five raw byte blocks (ints,
 * longs, characters, vehicles, mysteryBoxes), each after a 16-bit length, and finally an extra
 * block.
 */
namespace Network
{
	public class PacketSaveDataCsrun : Packet
	{
		public PacketSaveDataCsrun(short id, int len, ByteData data) : base(id)
		{
			this.version = data.readInt16();
			this.intsLen = data.readInt16();
			this.ints = data.readByteArray(this.intsLen);
			this.longsLen = data.readInt16();
			this.longs = data.readByteArray(this.longsLen);
			this.charactersLen = data.readInt16();
			this.characters = data.readByteArray(this.charactersLen);
			this.vehiclesLen = data.readInt16();
			this.vehicles = data.readByteArray(this.vehiclesLen);
			this.mysteryBoxesLen = data.readInt16();
			this.mysteryBoxes = data.readByteArray(this.mysteryBoxesLen);
			// extra alone has a 32-bit length, so its length can go past 32767, the most a 16-bit
			// prefix allows.
			this.extraLen = (int)data.readInt32();
			this.extra = data.readByteArray(this.extraLen);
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
