using System;
using UnityEngine;

namespace Network
{
	public sealed class ByteData
	{
		/// <summary>
		/// These obsolete properties forward to pos, len and valid, so both names read and write
		/// the same state.
		/// </summary>
		[Obsolete( "Use pos instead" )]
		public int m_pos{get { return pos; } set { pos = value; }}
		[Obsolete( "Use len instead" )]
		public int m_length{get { return len; } set { len = value; }}
		[Obsolete( "Use valid instead" )]
		public bool m_valid{get { return valid; } set { valid = value; }}

		public ByteArray m_data;
		public byte[] m_readData;
		/// <summary>
		/// Public so the m_ aliases can forward to it, and callers move it directly.
		/// </summary>
		public int pos;
		public int len;
		public bool valid;

		public void writeInt8( sbyte val )
		{
		}

		/// <summary>
		/// The Override writers take an explicit offset instead of using pos.
		/// </summary>
		public void writeInt8Override( sbyte val, int offset )
		{
		}

		public void writeInt16( short val )
		{
		}

		public void writeInt32( int val )
		{
		}

		public void writeInt64( long val )
		{
		}

		public void writeInt16Override( short val, int offset )
		{
		}

		public void writeInt32Override( int val, int offset )
		{
		}

		public void writeInt64Override( long val, int offset )
		{
		}

		public void writeFloat( float val )
		{
		}

		public void writeDouble( double val )
		{
		}

		public void writeVarInt64( long val )
		{
		}

		public void writeVarInt32( int val )
		{
		}

		public void writeVarInt16( short val )
		{
		}

		public void writeString( string s )
		{
		}

		public void writeByteArray( byte[] arr )
		{
		}

		public int readVarInt32()
		{
			int a;
			a = default( int );
			return a;
		}

		public short readVarInt16()
		{
			short a;
			a = default( short );
			return a;
		}

		public long readVarInt64()
		{
			long a;
			a = default( long );
			return a;
		}

		public sbyte readInt8()
		{
			sbyte a;
			a = default( sbyte );
			return a;
		}

		public short readInt16()
		{
			short a;
			a = default( short );
			return a;
		}

		public int readInt32()
		{
			int a;
			a = default( int );
			return a;
		}

		public long readInt64()
		{
			long a;
			a = default( long );
			return a;
		}

		public float readFloat()
		{
			float a;
			a = default( float );
			return a;
		}

		public double readDouble()
		{
			double a;
			a = default( double );
			return a;
		}

		/// <summary>
		/// The caller supplies size.
		/// </summary>
		public string readString( int size )
		{
			return null;
		}

		public byte[] readByteArray( int size )
		{
			return null;
		}
	}
}
