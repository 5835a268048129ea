/*
 * Holds one Dropping event's payload: a signed event byte, a position and one float. Size is the
 * packed byte count the reader consumes, 1 + 3×4 + 4 = 17, not the padded in-memory layout, where
 * pos starts at offset 4.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct DroppingData
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public Vector3 pos;      // 12
		[FieldOffset(16)] public float param1;    // 4
		public const sbyte Size = sizeof(sbyte) + 4 * sizeof(float); // 1 + 16 = 17
		public DroppingData(sbyte internalEvent, Vector3 pos, float param1)
		{
			this.internalEvent = internalEvent;
			this.pos = pos;
			this.param1 = param1;
		}

		public override string ToString()
		{
			return $"DroppingData(internalEvent: {internalEvent}, pos: {pos}, param1: {param1})";
		}
	}
}
