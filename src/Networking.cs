/*
 * GetByteData reuses a pooled reader, resetting its buffer, position, length and valid flag, or
 * builds a new one. releaseBD clears the buffer and pushes the reader back. Both lock the stack.
 */
using System.Collections.Generic;
using Network;

/// <summary>
/// Pool of ByteData readers over byte arrays.
/// </summary>
public static partial class Networking
{
	private static readonly Stack<ByteData> pool = new Stack<ByteData>();

	public static ByteData GetByteData(byte[] bytes)
	{
		ByteData bd = null;
		lock (pool)
		{
			if (pool.Count > 0)
				bd = pool.Pop();
		}
		if (bd == null)
			return new ByteData(bytes);
		bd.m_readData = bytes;
		bd.pos = 0;
		bd.len = bytes.Length;
		bd.valid = true;
		return bd;
	}

	public static void releaseBD(ByteData bd)
	{
		bd.m_readData = null;
		lock (pool)
			pool.Push(bd);
	}
}
