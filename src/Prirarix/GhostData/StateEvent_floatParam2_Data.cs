/*
 * Pairs a signed event byte with two floats. Size is the packed count, 1 + 4 + 4 = 9, matching the
 * bytes ReadStateEvent_floatParam2_Data takes; in memory the floats sit at offsets 4 and 8 after
 * padding.
 */
using System.Runtime.InteropServices;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct StateEvent_floatParam2_Data
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public float param1; // 4
		[FieldOffset(8)] public float param2; // 4
		public const sbyte Size = sizeof(sbyte) + 2 * sizeof(float); // 1 + 8 = 9

		public StateEvent_floatParam2_Data(sbyte internalEvent, float param1, float param2)
		{
			this.internalEvent = internalEvent;
			this.param1 = param1;
			this.param2 = param2;
		}

		public override string ToString()
		{
			return $"StateEvent_floatParam2_Data(internalEvent: {internalEvent}, param1: {param1}, param2: {param2})";
		}
	}
}
