/*
 * Static helpers whose signatures pair bytes with short and uint values, and an int with a byte,
 * alongside constants for the signed 24-bit range. Single results come back as return values and
 * multi-part results through out parameters. ShortToBytes returns one byte and hands the other
 * back through b2.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	[Token(Token = "0x2000480")]
	public static class IntPacker
	{
		/// <summary>
		/// -2^23, the smallest value a 24-bit two's-complement number can hold.
		/// </summary>
		[Token(Token = "0x4002B98")]
		public const int Int24Min = -8388608;

		/// <summary>
		/// 2^23 - 1, the largest such value; with Int24Min the range spans 16,777,216 values.
		/// </summary>
		[Token(Token = "0x4002B99")]
		public const int Int24Max = 8388607;

		[Token(Token = "0x6001BE3")]
		[Address(RVA = "0xA828D0", Offset = "0xA828D0", VA = "0xA828D0")]
		public static short BytesToShort(byte b1, byte b2)
		{
			short result = default(short);
			return result;
		}

		[Token(Token = "0x6001BE4")]
		[Address(RVA = "0xA828D8", Offset = "0xA828D8", VA = "0xA828D8")]
		public static uint BytesToInt(byte b1, byte b2, byte b3)
		{
			uint result = default(uint);
			return result;
		}

		[Token(Token = "0x6001BE5")]
		[Address(RVA = "0xA828F0", Offset = "0xA828F0", VA = "0xA828F0")]
		public static uint BytesToInt(byte b1, byte b2, byte b3, byte b4)
		{
			uint result = default(uint);
			return result;
		}

		[Token(Token = "0x6001BE6")]
		[Address(RVA = "0xA82908", Offset = "0xA82908", VA = "0xA82908")]
		public static int Int24AndUint8ToInt(int int24, byte uint8)
		{
			int result = default(int);
			return result;
		}

		[Token(Token = "0x6001BE7")]
		[Address(RVA = "0xA82914", Offset = "0xA82914", VA = "0xA82914")]
		public static byte ShortToBytes(short key, out byte b2)
		{
			b2 = default(byte);
			byte result = default(byte);
			return result;
		}

		[Token(Token = "0x6001BE8")]
		[Address(RVA = "0xA82920", Offset = "0xA82920", VA = "0xA82920")]
		public static void IntToBytes(uint key, out byte b1, out byte b2, out byte b3)
		{
			b1 = default(byte);
			b2 = default(byte);
			b3 = default(byte);
		}

		[Token(Token = "0x6001BE9")]
		[Address(RVA = "0xA82938", Offset = "0xA82938", VA = "0xA82938")]
		public static void IntToBytes(uint key, out byte b1, out byte b2, out byte b3, out byte b4)
		{
			b1 = default(byte);
			b2 = default(byte);
			b3 = default(byte);
			b4 = default(byte);
		}

		[Token(Token = "0x6001BEA")]
		[Address(RVA = "0xA82958", Offset = "0xA82958", VA = "0xA82958")]
		public static void IntToInt24AndUint8(int val, out int int24, out byte uint8)
		{
			int24 = default(int);
			uint8 = default(byte);
		}
	}
}
