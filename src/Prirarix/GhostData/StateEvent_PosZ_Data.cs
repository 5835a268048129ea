/*
 * Pairs a signed event byte with a Z position. Size is the packed count, 5 bytes, which the reader
 * adds to the record stride; in memory posZ starts at offset 4.
 */
using System.Runtime.InteropServices;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct StateEvent_PosZ_Data
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public float posZ; // 4
		public const sbyte Size = sizeof(sbyte) + sizeof(float); // 5
		public StateEvent_PosZ_Data(sbyte internalEvent, float posZ)
		{
			this.internalEvent = internalEvent;
			this.posZ = posZ;
		}

		public override string ToString()
		{
			return $"StateEvent_PosZ_Data(internalEvent: {internalEvent}, posZ: {posZ})";
		}
	}
}
