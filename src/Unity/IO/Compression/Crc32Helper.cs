/*
 * Updates a CRC-32 over a byte range using a 256-entry lookup table.
 */
namespace Unity.IO.Compression
{
	internal static class Crc32Helper
	{
		public static uint UpdateCrc32(uint crc32, byte[] buffer, int offset, int length)
		{
			// Inverting on entry and exit lets a previous result be passed back in to continue
			// over more data.
			uint num = crc32 ^ uint.MaxValue;
			while (--length >= 0)
			{
				num = Crc32Helper.crcTable[(int)((num ^ (uint)buffer[offset++]) & 255U)] ^ num >> 8;
			}
			return num ^ uint.MaxValue;
		}

		private static readonly uint[] crcTable;
	}
}
