
/*
 * Encodes and decodes a batch of exactly five setting changes, each a 64-bit value, a 16-bit
 * setting index and an 8-bit type.
 */
namespace Network
{
	public class PacketSaveChange : Packet
	{
		public PacketSaveChange(short id, int len, ByteData data) : base(id)
		{
			this.changes = new PacketSaveChange.ValueChange[5];
			for (int i = 0; i < 5; i++)
			{
				this.changes[i] = new PacketSaveChange.ValueChange
				{
					value = data.readInt64(),
					settingIndex = data.readInt16(),
					settingType = data.readInt8()
				};
			}
		}

		public PacketSaveChange(short id) : base(id)
		{
			// Allocates five default entries so write can index all of them even when a caller
			// fills fewer.
			this.changes = new PacketSaveChange.ValueChange[5];
		}

		public void write(ByteData bd)
		{
			// write emits the packet id before the changes; the reading constructor does not read
			// an id and starts at the first change.
			bd.writeInt16(this.m_id);
			for (int i = 0; i < 5; i++)
			{
				bd.writeInt64(this.changes[i].value);
				bd.writeInt16(this.changes[i].settingIndex);
				bd.writeInt8((sbyte)this.changes[i].settingType);
			}
		}

		public const int maxChanges = 5;

		public PacketSaveChange.ValueChange[] changes;

		public struct ValueChange
		{
			public long value;

			public short settingIndex;

			public sbyte settingType;
		}
	}
}
