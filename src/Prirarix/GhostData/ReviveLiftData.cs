/*
 * Holds a signed event byte and a position for a Lift event. Its packed form, read by
 * ReadLiftingData, is 1 + 12 = 13 bytes, while pos sits at offset 4 in memory.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct ReviveLiftData
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public Vector3 pos;      // 12
		public const sbyte Size = sizeof(sbyte) + 3 * sizeof(float); // 1 + 12 = 13
		public ReviveLiftData(sbyte internalEvent, Vector3 pos)
		{
			this.internalEvent = internalEvent;
			this.pos = pos;
		}

		public override string ToString()
		{
			return $"ReviveLiftData(internalEvent: {internalEvent}, pos: {pos})";
		}
	}
}
