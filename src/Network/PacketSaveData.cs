
/*
 * Decodes a save snapshot in a fixed sequence: four raw byte blocks (ints, longs, floats,
 * doubles), then a counted list of missions and a counted list of items. Each block and list comes
 * after a 16-bit count stored in its own field. Each list array is sized from its count before the
 * loop fills it.
 */
namespace Network
{
	public class PacketSaveData : Packet
	{
		public PacketSaveData(short id, int len, ByteData data) : base(id)
		{
			this.intsLen = data.readInt16();
			// The block is kept as undecoded bytes; intsLen is passed straight to readByteArray.
			this.ints = data.readByteArray(this.intsLen);
			this.longsLen = data.readInt16();
			this.longs = data.readByteArray(this.longsLen);
			this.floatsLen = data.readInt16();
			this.floats = data.readByteArray(this.floatsLen);
			this.doublesLen = data.readInt16();
			this.doubles = data.readByteArray(this.doublesLen);
			this.countMissions = data.readInt16();
			// A negative countMissions makes this allocation throw; zero gives an empty array and
			// the loop is skipped.
			this.missions = new PacketSaveData.Mission[(int)this.countMissions];
			int num = 0;
			// The counter is cast to short to compare with the 16-bit count; since the count is at
			// most 32767, the cast never wraps inside the loop.
			while ((short)num < this.countMissions)
			{
				this.missions[num] = new PacketSaveData.Mission
				{
					progress = (int)data.readInt32(),
					completed = data.readInt8(),
					claimed = data.readInt8()
				};
				num++;
			}

			this.countItems = data.readInt16();
			this.items = new PacketSaveData.Item[(int)this.countItems];
			int num2 = 0;
			while ((short)num2 < this.countItems)
			{
				// Item fields are read in declaration order, the same layout as
				// PacketSaveDataItems.Item.
				this.items[num2] = new PacketSaveData.Item
				{
					amount = data.readDouble(),
					cost = data.readInt64(),
					vendorType = data.readInt8(),
					globalType = data.readInt16(),
					realMoney = data.readInt8(),
					isAvailable = data.readInt8(),
					menuImage = data.readInt16(),
					goldSeconds = (int)data.readInt32()
				};
				num2++;
			}
		}

		public PacketSaveData(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public short intsLen;

		public byte[] ints;

		public short longsLen;

		public byte[] longs;

		public short floatsLen;

		public byte[] floats;

		public short doublesLen;

		public byte[] doubles;

		public short countMissions;

		public PacketSaveData.Mission[] missions;

		public short countItems;

		public PacketSaveData.Item[] items;

		public struct Mission
		{
			public int progress;

			public sbyte completed;

			public sbyte claimed;
		}

		public struct Item
		{
			public double amount;

			public long cost;

			public sbyte vendorType;

			public short globalType;

			public sbyte realMoney;

			public sbyte isAvailable;

			public short menuImage;

			public int goldSeconds;
		}
	}
}
