/*
 * Holds a WallRun event's signed event byte, a 2D position and one float. Packed, these take 1 + 8
 * + 4 = 13 bytes, the Size the reader skips; in memory pos starts at offset 4 and param1 at offset
 * 12.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct WallRunData
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public Vector2 pos;      // 8bytes
		[FieldOffset(12)] public float param1; // 4
		public const sbyte Size = sizeof(sbyte) + 3 * sizeof(float); // 1 + 12 = 13
		public WallRunData(sbyte internalEvent, Vector2 pos, float param1)
		{
			this.internalEvent = internalEvent;
			this.pos = pos;
			this.param1 = param1;
		}

		public override string ToString()
		{
			return $"WallRunData(internalEvent: {internalEvent}, pos: {pos}, param1: {param1})";
		}
	}
}
