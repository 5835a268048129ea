/*
 * Provides helpers for byte-order swapping, allocation-light number formatting, random strings,
 * SHA-512 hashing, repeating-key XOR and a brute-force hash puzzle. The formatters and
 * randomString(int) build characters in the shared static buff and copy the used span into a new
 * string, so buff's contents change on every such call. The puzzle solver struct tries candidate
 * byte values until a hash equals the decoded challenge. It is driven either synchronously by
 * solveSHA512Puzzle or on a worker thread by AsyncPuzzleSolver, which can be stopped through its
 * keepalive field.
 */
using Prirarix;
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class DataUtils
{
	private const byte zero = 48;

	public static char[] buff = new char[64];

	private const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

	private static SHA512Managed sha512 = new SHA512Managed();

	/// <summary>
	/// Reverses bytes in place over [offset, offset+len). With offset 2 and len 5 it swaps 2↔6 and
	/// 3↔5, and the middle index 4 stays put.
	/// </summary>
	public static unsafe void Reverse(byte* arr, int offset, int len)
	{
		int num = offset + len;
		int i = offset;
		int num2 = offset + len / 2;
		while (i < num2)
		{
			byte b = arr[i];
			arr[i] = arr[num - 1 - (i - offset)];
			arr[num - 1 - (i - offset)] = b;
			i++;
		}
	}

	public static void reverse<T>(T[] arr, int offset, int len)
	{
		Array.Reverse(arr, offset, len);
	}

	/// <summary>
	/// Swaps the two bytes at arr, flipping the byte order of a 16-bit value in place. Reverse4 and
	/// Reverse8 do the same for 32- and 64-bit values.
	/// </summary>
	public static unsafe void Reverse2(byte* arr)
	{
		byte b = *arr;
		*arr = arr[1];
		arr[1] = b;
	}

	public static unsafe void Reverse4(byte* arr)
	{
		byte b = *arr;
		*arr = arr[3];
		arr[3] = b;
		b = arr[1];
		arr[1] = arr[2];
		arr[2] = b;
	}

	public static unsafe void Reverse8(byte* arr)
	{
		byte b = *arr;
		*arr = arr[7];
		arr[7] = b;
		b = arr[1];
		arr[1] = arr[6];
		arr[6] = b;
		b = arr[2];
		arr[2] = arr[5];
		arr[5] = b;
		b = arr[3];
		arr[3] = arr[4];
		arr[4] = b;
	}

	/// <summary>
	/// Computes a^b by squaring, where an odd b adds one extra factor of a. For example,
	/// IntPow(10,3) = IntPow(100,1)·10 = IntPow(10000,0)·100·10 = 1000.
	/// </summary>
	private static long IntPow(long a, long b)
	{
		if (b <= 0L)
		{
			return 1L;
		}
		return DataUtils.IntPow(a * a, b / 2L) * (1L + (b & 1L) * (a - 1L));
	}

	/// <summary>
	/// Scales by 10^decimals after a 5e-7 nudge and truncates, so 2.789 with 2 decimals keeps
	/// 278/100. It then writes the sign, integer digits, '.' and one digit per decimal into buff.
	/// The loop body always returns or breaks on its first pass. It breaks to invariant ToString
	/// when sign plus integer digits reach 20 characters, or when decimals is 0 and int.TryParse
	/// fails. Any decimals of 10 or more skips this path entirely.
	/// </summary>
	public static string floatToString(float num, byte decimals)
	{
		bool flag = decimals < 10;
		if (flag)
		{
			for (int i = 0; i < 20; i++)
			{
				float num2 = ((float)((long)((num + 5.0E-07f) * (float)DataUtils.IntPow(10L, (long)decimals)))) / (float)DataUtils.IntPow(10L, (long)decimals);
				int num3 = 0;
				int num4 = 0;
				bool flag2 = num2 < 0f;
				if (flag2)
				{
					DataUtils.buff[num4] = '-';
					num4++;
					num = -num2;
					num2 = -num2;
				}
				else
				{
					num = num2;
				}
				int num5 = (int)num2;
				while (num5 > 0)
				{
					num3++;
					num5 /= 10;
				}
				// A zero integer part counts no digits, so num3 is bumped to 1 and the digit loop
				// writes a single '0'.
				DataUtils.buff[num4 + num3] = '\0';
				bool flag3 = num3 == 0;
				if (flag3)
				{
					num3++;
				}
				num5 = (int)num2;
				for (int j = num3 - 1; j >= 0; j--)
				{
					DataUtils.buff[num4 + j] = (char)('0' + num5 % 10);
					num5 /= 10;
				}
				bool flag4 = num4 + num3 >= 20;
				if (flag4)
				{
					break;
				}
				bool flag5 = decimals == 0;
				if (flag5)
				{
					string result = new string(DataUtils.buff, 0, num4 + num3);
					int result2;
					bool flag6 = !int.TryParse(result, out result2);
					if (flag6)
					{
						break;
					}
					return result;
				}
				else
				{
					DataUtils.buff[num4 + num3] = '.';
					num -= (float)((int)num);
					int num6 = 0;
					while (num6 < decimals)
					{
						num *= 10f;
						DataUtils.buff[num4 + num3 + num6 + 1] = (char)('0' + (int)num);
						num -= (float)((int)num);
						num6++;
					}
					DataUtils.buff[num4 + num3 + num6 + 1] = '\0';
					string result = new string(DataUtils.buff, 0, num4 + num3 + num6 + 1);
					try
					{
						float num7 = float.Parse(result);
						return result;
					}
					catch (Exception)
					{
						return result;
					}
				}
			}
			string text = num.ToString(CultureInfo.InvariantCulture);
			try
			{
				float num8 = float.Parse(text);
				return text;
			}
			catch (Exception)
			{
				return text;
			}
		}
		return num.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Works the same way as floatToString but nudges by 5e-8 and takes the integer part as a long.
	/// As a trace, 1.5 with 1 decimal scales to 15, writes "1", then '.', then 0.5·10 = 5, giving
	/// "1.5".
	/// </summary>
	public static string doubleToString(double num, byte decimals)
	{
		bool flag = decimals < 10;
		if (flag)
		{
			for (int i = 0; i < 20; i++)
			{
				double num2 = (double)((long)((num + 5.0000000000000004E-08) * (double)DataUtils.IntPow(10L, (long)decimals))) / (double)DataUtils.IntPow(10L, (long)decimals);
				int num3 = 0;
				int num4 = 0;
				bool flag2 = num2 < 0.0;
				if (flag2)
				{
					DataUtils.buff[num4] = '-';
					num4++;
					num = -num2;
					num2 = -num2;
				}
				else
				{
					num = num2;
				}
				long num5 = (long)num2;
				while (num5 > 0L)
				{
					num3++;
					num5 /= 10L;
				}
				DataUtils.buff[num4 + num3] = '\0';
				bool flag3 = num3 == 0;
				if (flag3)
				{
					num3++;
				}
				num5 = (long)num2;
				for (int j = num3 - 1; j >= 0; j--)
				{
					DataUtils.buff[num4 + j] = (char)('0' + num5 % 10L);
					num5 /= 10L;
				}
				bool flag4 = num4 + num3 >= 20;
				if (flag4)
				{
					break;
				}
				bool flag5 = decimals == 0;
				if (flag5)
				{
					string text = new string(DataUtils.buff, 0, num4 + num3);
					long num6;
					bool flag6 = !long.TryParse(text, out num6);
					if (flag6)
					{
						break;
					}
					return text;
				}
				else
				{
					DataUtils.buff[num4 + num3] = '.';
					num -= (double)((long)num);
					int num7 = 0;
					while (num7 < decimals)
					{
						num *= 10.0;
						DataUtils.buff[num4 + num3 + num7 + 1] = (char)('0' + (int)num);
						num -= (double)((int)num);
						num7++;
					}
					DataUtils.buff[num4 + num3 + num7 + 1] = '\0';
					string text = new string(DataUtils.buff, 0, num4 + num3 + num7 + 1);
					try
					{
						double num8 = double.Parse(text);
						return text;
					}
					catch (Exception)
					{
						return text;
					}
				}
			}
			string text2 = num.ToString(CultureInfo.InvariantCulture);
			try
			{
				double num9 = double.Parse(text2);
				return text2;
			}
			catch (Exception)
			{
				return text2;
			}
		}
		return num.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Counts the digits first, then fills buff from the right. For -305 it writes '-' then digits
	/// at positions 3, 2 and 1, giving "-305".
	/// </summary>
	public static string intToString(int num)
	{
		bool flag = num == 0;
		string result;
		if (flag)
		{
			result = "0";
		}
		else
		{
			int num2 = 0;
			int num3 = 0;
			bool flag2 = num < 0;
			if (flag2)
			{
				DataUtils.buff[num3] = '-';
				// The value -2147483648 has no positive int counterpart, so negating it would
				// overflow; it is returned as a literal instead.
				bool flag3 = num <= -2147483648;
				if (flag3)
				{
					return "-2147483648";
				}
				num = -num;
				num3++;
			}
			int num4 = num;
			while (num4 > 0)
			{
				num2++;
				num4 /= 10;
			}
			DataUtils.buff[num3 + num2] = '\0';
			bool flag4 = num2 == 0;
			if (flag4)
			{
				num2++;
			}
			int length = num3 + num2;
			while (num > 0)
			{
				num2--;
				DataUtils.buff[num3 + num2] = (char)('0' + num % 10);
				num /= 10;
			}
			result = new string(DataUtils.buff, 0, length);
		}
		return result;
	}

	/// <summary>
	/// Writes ASCII digits (48 is '0', 45 is '-') into arr from offset and returns the count
	/// written. For example, 42 at offset 5 fills arr[5] and arr[6] and returns 2. No terminator is
	/// written.
	/// </summary>
	public static int intToStringByteArr(int num, byte[] arr, int offset)
	{
		bool flag = num == 0;
		int result;
		if (flag)
		{
			arr[offset] = zero;
			result = 1;
		}
		else
		{
			int num2 = 0;
			int num3 = 0;
			bool flag2 = num < 0;
			if (flag2)
			{
				arr[offset + num3] = 45;
				num = -num;
				num3++;
			}
			int num4 = num;
			while (num4 > 0)
			{
				num2++;
				num4 /= 10;
			}
			bool flag3 = num2 == 0;
			if (flag3)
			{
				num2++;
			}
			result = num3 + num2;
			while (num > 0)
			{
				num2--;
				arr[offset + num3 + num2] = (byte)(zero + num % 10);
				num /= 10;
			}
		}
		return result;
	}

	/// <summary>
	/// This is the char-array counterpart of intToStringByteArr, with the same layout and return
	/// value.
	/// </summary>
	public static int intToStringCharArr(int num, char[] arr, int offset)
	{
		bool flag = num == 0;
		int result;
		if (flag)
		{
			arr[offset] = '0';
			result = 1;
		}
		else
		{
			int num2 = 0;
			int num3 = 0;
			bool flag2 = num < 0;
			if (flag2)
			{
				arr[offset + num3] = '-';
				num = -num;
				num3++;
			}
			int num4 = num;
			while (num4 > 0)
			{
				num2++;
				num4 /= 10;
			}
			bool flag3 = num2 == 0;
			if (flag3)
			{
				num2++;
			}
			result = num3 + num2;
			while (num > 0)
			{
				num2--;
				arr[offset + num3 + num2] = (char)('0' + num % 10);
				num /= 10;
			}
		}
		return result;
	}

	/// <summary>
	/// Writes into buff, so len must not exceed its 64 characters. A negative len yields an empty
	/// string.
	/// </summary>
	public static string randomString(int len)
	{
		char[] arr = DataUtils.buff;
		DataUtils.randomString(arr, len);
		return new string(arr, 0, Math.Max(0, len));
	}

	public static void randomString(char[] arr, int len)
	{
		byte[] array = new byte[1];
		using (RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create())
		{
			for (int i = 0; i < len; i++)
			{
				int num2;
				do
				{
					randomNumberGenerator.GetBytes(array);
					num2 = array[0];
				}
				while (num2 >= 248);
				arr[i] = chars[num2 % 62];
			}
		}
	}

	/// <summary>
	/// Hashes the bytes produced by StringToBytesWide with the shared SHA-512 instance and returns
	/// the digest as base64.
	/// </summary>
	public static string base64Hashed(string pass)
	{
		byte[] array = pass.StringToBytesWide();
		byte[] array2 = DataUtils.sha512.ComputeHash(array);
		return array2.BytesToStringBase64();
	}

	public static string base64Hashed(byte[] data)
	{
		byte[] array = DataUtils.sha512.ComputeHash(data);
		return array.BytesToStringBase64();
	}

	/// <summary>
	/// Steps the solver until update returns false. If no candidate matches within max, i is never
	/// assigned, so the result is 0, the same as a match at 0.
	/// </summary>
	public static int solveSHA512Puzzle(string challengeB64, string constString, string baseString, int max)
	{
		int i = 0;
		SHA512PuzzleSolver sha512PuzzleSolver = new SHA512PuzzleSolver(challengeB64, constString, baseString, max);
		while (sha512PuzzleSolver.update(ref i))
		{
		}
		return i;
	}

	/// <summary>
	/// Returns false if either array is null or the lengths differ; otherwise it stops at the first
	/// unequal byte.
	/// </summary>
	public static bool arraysMatch(byte[] arr1, byte[] arr2)
	{
		bool flag = arr1 == null || arr2 == null;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			int num = arr1.Length;
			bool flag2 = num != arr2.Length;
			if (flag2)
			{
				result = false;
			}
			else
			{
				for (int i = 0; i < num; i++)
				{
					bool flag3 = arr1[i] != arr2[i];
					if (flag3)
					{
						return false;
					}
				}
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Repeats the key cyclically: a 5-byte input with a 2-byte key uses key indices 0,1,0,1,0.
	/// Applying it twice with the same key restores the input. An empty key makes the modulo throw
	/// DivideByZeroException.
	/// </summary>
	public static byte[] encrypt_XOR(byte[] input, byte[] key)
	{
		int num = input.Length;
		byte[] array = new byte[num];
		int num2 = key.Length;
		for (int i = 0; i < num; i++)
		{
			array[i] = (byte)(input[i] ^ key[i % num2]);
		}
		return array;
	}

	/// <summary>
	/// Does the same XOR in place; a null array or key leaves inout untouched.
	/// </summary>
	public static void encrypt_XOR_noAlloc(ref byte[] inout, byte[] key)
	{
		bool flag = inout == null || key == null;
		if (!flag)
		{
			int num = inout.Length;
			int num2 = key.Length;
			for (int i = 0; i < num; i++)
			{
				inout[i] ^= key[i % num2];
			}
		}
	}

	/// <summary>
	/// Holds the search state for one puzzle. The target digest, hasher and candidate buffer are
	/// built once in the constructor, and each update call tries the next counter value.
	/// </summary>
	internal struct SHA512PuzzleSolver
	{
		internal SHA512PuzzleSolver(string challengeB64, string constString, string baseString, int max)
		{
			this.targetBytes = challengeB64.Base64ToBytes();
			this.s = constString;
			this.max = max;
			this.hasher = new SHA512Managed();
			this.sBytes = this.s.StringToBytes();
			this.stringArr = baseString.StringToBytesWide();
			this.i = 0;
		}

		internal bool update(ref int val)
		{
			// Only the low byte of i goes into the buffer at index sBytes.Length, so i = 256
			// writes the same byte as i = 0.
			this.stringArr[this.sBytes.Length] = (byte)this.i;
			byte[] array = this.hasher.ComputeHash(this.stringArr);
			bool flag = DataUtils.arraysMatch(this.targetBytes, array);
			bool result;
			if (flag)
			{
				val = this.i;
				result = false;
			}
			else
			{
				this.i++;
				// Returns true to keep searching. On a miss at i == max, i becomes max+1 and the
				// search ends, so candidates 0 through max are tried.
				result = (this.i <= this.max);
			}
			return result;
		}

		private byte[] targetBytes;

		private SHA512Managed hasher;

		private string s;

		private byte[] sBytes;

		private byte[] stringArr;

		private int i;

		private int max;
	}

	/// <summary>
	/// Runs the same search on the ThreadedJob thread. keepalive defaults to 0, so it must be set
	/// to 101 before the job runs. Changing it stops the loop after the current hash, and iters is
	/// written only if keepalive is still 101 at the end.
	/// </summary>
	public class AsyncPuzzleSolver : ThreadedJob
	{
		public AsyncPuzzleSolver(string constString, string baseString, string challengeStringB64, int max)
		{
			this.constString = constString;
			this.baseString = baseString;
			this.chalStringB64 = challengeStringB64;
			this.max = max;
		}

		protected override void ThreadFunction()
		{
			int num = 0;
			DataUtils.SHA512PuzzleSolver sha512PuzzleSolver = new DataUtils.SHA512PuzzleSolver(this.chalStringB64, this.constString, this.baseString, this.max);
			while (this.keepalive == 101 && sha512PuzzleSolver.update(ref num))
			{
			}
			bool flag = this.keepalive == 101;
			if (flag)
			{
				this.iters = num;
			}
		}

		private string constString;

		private string baseString;

		private string chalStringB64;

		private int max;

		public int iters;

		public byte keepalive;
	}
}
