
/*
 * Decodes a list of shop items: an 8-bit count, then that many entries with the same field order
 * as PacketSaveData.Item.
 */
namespace Network
{
	public class PacketSaveDataItems : Packet
	{
		public PacketSaveDataItems(short id, int len, ByteData data) : base(id)
		{
			this.numItems = data.readInt8();
			// A negative count makes this allocation throw; zero gives an empty array and skips
			// the loop.
			this.items = new PacketSaveDataItems.Item[(int)this.numItems];
			int num = 0;
			// The sbyte cast matches the 8-bit count; num never exceeds 127, so the cast does not
			// wrap.
			while ((sbyte)num < this.numItems)
			{
				this.items[num] = new PacketSaveDataItems.Item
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
				num++;
			}
		}

		public PacketSaveDataItems(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public sbyte numItems;

		public PacketSaveDataItems.Item[] items;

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
