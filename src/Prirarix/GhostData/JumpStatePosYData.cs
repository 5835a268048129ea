/*
 * Pairs a signed event byte with a Y position. Size counts the packed bytes, 1 + 4 = 5, while the
 * explicit layout places yPos at offset 4, leaving three padding bytes in memory.
 */
using System.Runtime.InteropServices;

namespace Prirarix.GhostData
{
	[StructLayout(LayoutKind.Explicit)]
	public struct JumpStatePosYData
	{
		[FieldOffset(0)] public sbyte internalEvent; // 1
		[FieldOffset(4)] public float yPos; // 4
		public const sbyte Size = sizeof(sbyte) + sizeof(float); // 1 + 4 = 5

		public JumpStatePosYData(sbyte internalEvent, float yPos)
		{
			this.internalEvent = internalEvent;
			this.yPos = yPos;
		}

		public override string ToString()
		{
			return $"JumpStatePosYData(internalEvent: {internalEvent}, yPos: {yPos})";
		}
	}
}
