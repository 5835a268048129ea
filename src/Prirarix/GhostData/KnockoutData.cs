/*
 * Holds a knockout's position, animation id and velocity. ReadKnockoutData reads them packed, 12 +
 * 1 + 12 = 25 bytes to match Size, with velocity at byte 13; in memory velocity sits at offset 16
 * instead.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct KnockoutData
	{
		[FieldOffset(0)] public Vector3 pos;      // 12
		[FieldOffset(12)] public byte animationId; // 1
		public const sbyte Size = 3 * sizeof(float) + sizeof(byte) + 3 * sizeof(float); // 12 + 1 + 12 = 25
		[FieldOffset(16)] public Vector3 velocity; // 12

		public KnockoutData(Vector3 pos, byte animationId, Vector3 velocity)
		{
			this.pos = pos;
			this.animationId = animationId;
			this.velocity = velocity;
		}

		public override string ToString()
		{
			return $"KnockoutData(pos: {pos}, animationId: {animationId}, velocity: {velocity})";
		}
	}
}
