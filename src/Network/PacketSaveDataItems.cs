
namespace Network
{
	public class PacketSaveDataItems : Packet
	{
		public PacketSaveDataItems(short id, int len, ByteData data) : base(id)
		{
			// The item count is one signed byte, so a single packet holds at most 127 items.
			this.numItems = data.read_sbyte();
			this.items = new PacketSaveDataItems.Item[(int)this.numItems];
			int num = 0;
			while ((sbyte)num < this.numItems)
			{
				// Same 27-byte layout and field order as PacketSaveData.Item, so the two decoders
				// must change together.
				this.items[num] = new PacketSaveDataItems.Item
				{
					amount = data.read_double(),
					cost = data.read_int64(),
					vendorType = data.read_sbyte(),
					globalType = data.read_int16(),
					realMoney = data.read_sbyte(),
					isAvailable = data.read_sbyte(),
					menuImage = data.read_int16(),
					goldSeconds = (int)data.read_int32()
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
