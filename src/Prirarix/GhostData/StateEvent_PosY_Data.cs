/*
 * Pairs a signed event byte with a Y position. Size is the packed count, 5 bytes, which the reader
 * adds to the record stride; in memory posY starts at offset 4.
 */
using System.Runtime.InteropServices;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct StateEvent_PosY_Data
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public float posY; // 4
		public const sbyte Size = sizeof(sbyte) + sizeof(float); // 5

		public StateEvent_PosY_Data(sbyte internalEvent, float posY)
		{
			this.internalEvent = internalEvent;
			this.posY = posY;
		}

		public override string ToString()
		{
			return $"StateEvent_PosY_Data(internalEvent: {internalEvent}, posY: {posY})";
		}
	}
}
