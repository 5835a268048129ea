
namespace Network
{
	/// <summary>
	/// Boss fight result: stage number, passed flag, fifteen float weights, then fifteen double
	/// values.
	/// </summary>
	public class PacketBossPassed : Packet
	{
		public PacketBossPassed(short id, int len, ByteData data) : base(id)
		{
			this.stageNumber = (int)data.read_int32();
			this.passed = data.read_int16();
			// The weights and values share one category order: block, combo, blocker, extra,
			// special, striped, bomb, bee, star, special combination, match, then damage 1 to 4.
			// Both runs must keep that order.
			this.blockWeight = data.read_float();
			this.comboWeight = data.read_float();
			this.blockerWeight = data.read_float();
			this.extraWeight = data.read_float();
			this.specialWeight = data.read_float();
			this.stripedWeight = data.read_float();
			this.bombWeight = data.read_float();
			this.beeWeight = data.read_float();
			this.starWeight = data.read_float();
			this.specialCombinationWeight = data.read_float();
			this.matchWeight = data.read_float();
			this.damage1Weight = data.read_float();
			this.damage2Weight = data.read_float();
			this.damage3Weight = data.read_float();
			this.damage4Weight = data.read_float();
			// The doubles begin only after all fifteen floats. The whole payload is 4 + 2 + 15×4 +
			// 15×8 = 186 bytes.
			this.blockValue = data.read_double();
			this.comboValue = data.read_double();
			this.blockerValue = data.read_double();
			this.extraValue = data.read_double();
			this.specialValue = data.read_double();
			this.stripedValue = data.read_double();
			this.bombValue = data.read_double();
			this.beeValue = data.read_double();
			this.starValue = data.read_double();
			this.specialCombinationValue = data.read_double();
			this.matchValue = data.read_double();
			this.damage1Value = data.read_double();
			this.damage2Value = data.read_double();
			this.damage3Value = data.read_double();
			this.damage4Value = data.read_double();
		}

		public PacketBossPassed(short id) : base(id)
		{
		}

		public void write(ByteData bd)
		{
		}

		public int stageNumber;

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
	/// Holds a stage number and the same fifteen value categories as PacketBossPassed, in the same
	/// order, without weights or the passed flag.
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
