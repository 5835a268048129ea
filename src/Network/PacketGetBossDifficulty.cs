
/*
 * Holds two boss-related packet types. PacketBossPassed decodes a stage number, a 16-bit passed
 * field, fifteen float weights and then fifteen double values. The weights and values share one
 * category order (block through damage4), so each weight lines up by name with its value.
 * PacketGetBossDifficulty declares the stage number and the same fifteen value fields, with no
 * weights. Reads happen strictly in statement order, so moving a read changes which bytes each
 * field gets.
 */
namespace Network
{
	public class PacketBossPassed : Packet
	{
		public PacketBossPassed(short id, int len, ByteData data) : base(id)
		{
			// If readFloat and readDouble take 4 and 8 bytes, the body consumes 4 + 2 + 15×4 +
			// 15×8 = 186 bytes.
			this.stageNumber = (int)data.readInt32();
			this.passed = data.readInt16();
			// Weights come first as single-precision floats, ordered block, combo, blocker, extra,
			// special, striped, bomb, bee, star, specialCombination, match, then damage1 to
			// damage4.
			this.blockWeight = data.readFloat();
			this.comboWeight = data.readFloat();
			this.blockerWeight = data.readFloat();
			this.extraWeight = data.readFloat();
			this.specialWeight = data.readFloat();
			this.stripedWeight = data.readFloat();
			this.bombWeight = data.readFloat();
			this.beeWeight = data.readFloat();
			this.starWeight = data.readFloat();
			this.specialCombinationWeight = data.readFloat();
			this.matchWeight = data.readFloat();
			this.damage1Weight = data.readFloat();
			this.damage2Weight = data.readFloat();
			this.damage3Weight = data.readFloat();
			this.damage4Weight = data.readFloat();
			// Values follow as doubles in the same category order as the weights; inserting a
			// category into one run without the other misaligns every field after it.
			this.blockValue = data.readDouble();
			this.comboValue = data.readDouble();
			this.blockerValue = data.readDouble();
			this.extraValue = data.readDouble();
			this.specialValue = data.readDouble();
			this.stripedValue = data.readDouble();
			this.bombValue = data.readDouble();
			this.beeValue = data.readDouble();
			this.starValue = data.readDouble();
			this.specialCombinationValue = data.readDouble();
			this.matchValue = data.readDouble();
			this.damage1Value = data.readDouble();
			this.damage2Value = data.readDouble();
			this.damage3Value = data.readDouble();
			this.damage4Value = data.readDouble();
		}

		public PacketBossPassed(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public int stageNumber;

		/// <summary>
		/// Read with readInt16, so passed is a 16-bit number, not a bool.
		/// </summary>
		public short passed;

		public float blockWeight;

		public float comboWeight;

		public float blockerWeight;

		public float extraWeight;

		public float specialWeight;

		public float stripedWeight;

		public float bombWeight;

		public float beeWeight;

		public float starWeight;

		public float specialCombinationWeight;

		public float matchWeight;

		public float damage1Weight;

		public float damage2Weight;

		public float damage3Weight;

		public float damage4Weight;

		public double blockValue;

		public double comboValue;

		public double blockerValue;

		public double extraValue;

		public double specialValue;

		public double stripedValue;

		public double bombValue;

		public double beeValue;

		public double starValue;

		public double specialCombinationValue;

		public double matchValue;

		public double damage1Value;

		public double damage2Value;

		public double damage3Value;

		public double damage4Value;
	}

	/// <summary>
	/// Carries a stage number and the fifteen double value fields that PacketBossPassed also has,
	/// but no weights or passed field.
	/// </summary>
	public class PacketGetBossDifficulty : Packet
	{
		public PacketGetBossDifficulty(short id, int len, ByteData data) : base(id)
		{
		}

		public PacketGetBossDifficulty(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public int stageNumber;

		public double blockValue;

		public double comboValue;

		public double blockerValue;

		public double extraValue;

		public double specialValue;

		public double stripedValue;

		public double bombValue;

		public double beeValue;

		public double starValue;

		public double specialCombinationValue;

		public double matchValue;

		public double damage1Value;

		public double damage2Value;

		public double damage3Value;

		public double damage4Value;
	}
}
