/*
 * Holds three positions for a Zipline event: pos, the zipline start and the zipline end, with no
 * event byte. Packed and in memory alike they take 3 × 12 = 36 bytes, which ReadZiplineData reads
 * as nine consecutive floats.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct ZiplineData
	{
		[FieldOffset(0)] public Vector3 pos;      // 12
		[FieldOffset(12)] public Vector3 ziplineStartPos; // 12
		[FieldOffset(24)] public Vector3 ziplineEndPos;   // 12
		public const sbyte Size = 3 * sizeof(float) + 3 * sizeof(float) + 3 * sizeof(float); // 12 + 12 + 12 = 36

		public ZiplineData(Vector3 pos, Vector3 ziplineStartPos, Vector3 ziplineEndPos)
		{
			this.pos = pos;
			this.ziplineStartPos = ziplineStartPos;
			this.ziplineEndPos = ziplineEndPos;
		}

		public override string ToString()
		{
			return $"ZiplineData(pos: {pos}, ziplineStartPos: {ziplineStartPos}, ziplineEndPos: {ziplineEndPos})";
		}
	}
}
