/*
 * Describes a ramp by position and angle plus further float and Vector2 fields. Size, 16, covers
 * only pos and angle, which is all ReadRampData reads. The constructor assigns default to the
 * whole struct first, which zeroes every other field and satisfies the rule that a struct
 * constructor assigns all fields.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct RampData
	{
		[FieldOffset(0)] public Vector3 pos;      // 12
		[FieldOffset(12)] public float angle;     // 4
		[FieldOffset(16)] public float fadeOutStartAfterStart;
		[FieldOffset(20)] public float disableAfterStart;
		[FieldOffset(24)] public Vector2 startPos;
		[FieldOffset(32)] public Vector2 endPos;
		[FieldOffset(40)] public float peakHeight;
		[FieldOffset(44)] public float constantAboveJumpEnd;
		[FieldOffset(48)] public float peakPosFraction;
		[FieldOffset(52)] public float zOffset;
		public const sbyte Size = 3 * sizeof(float) + sizeof(float); // 4 + 12 = 16
		public RampData(Vector3 pos, float angle)
		{
			this = default(RampData);
			this.pos = pos;
			this.angle = angle;
		}

		public override string ToString()
		{
			return $"RampData(pos: {pos}, angle: {angle})";
		}
	}
}
