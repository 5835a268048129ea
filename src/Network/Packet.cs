/*
 * Base for packets holding an id, length, validity flag and a ByteData; getStringLen gives a
 * string's UTF-8 byte count cut to short.
 */
using UnityEngine;

namespace Network
{
	public abstract class Packet
	{
		public static short minLen;
		public ByteData m_bd;
		public short m_id;
		public int m_len;
		public bool m_valid;

		protected Packet()
		{
		}

		protected Packet( short id )
		{
			m_id = id;
		}

		public short getStringLen( string s )
		{
			return (short)System.Text.Encoding.UTF8.GetByteCount( s );
		}
	}
}
