/*
 * Cursor over a fixed byte array: reads and writes go at pos in little-endian order and advance
 * it, while len marks how far data runs. The array is never grown, so writers must supply one
 * large enough. Reads make no bounds checks of their own; callers test OnRead first, as MetaData
 * does. Integers go through Get and Put, floats through their bit patterns, and var-ints in 7-bit
 * groups.
 */
using System;
using UnityEngine;

namespace Network
{
	public sealed class ByteData
	{
		[Obsolete( "Use pos instead" )]
		public int m_pos{get { return pos; } set { pos = value; }}
		[Obsolete( "Use len instead" )]
		public int m_length{get { return len; } set { len = value; }}
		[Obsolete( "Use valid instead" )]
		public bool m_valid{get { return valid; } set { valid = value; }}

		public ByteArray m_data;
		public byte[] m_readData;
		public int pos;
		public int len;
		public bool valid;

		/// <summary>
		/// Reads and writes share one buffer (m_readData) and one position; len is the data length.
		/// </summary>
		public ByteData( byte[] bytes )
		{
			// len starts at the array length, so a fresh instance treats every byte as readable;
			// call reset before writing from the start.
			m_readData = bytes;
			len = bytes.Length;
			valid = true;
		}

		public byte[] Buffer { get { return m_readData; } }
		public int CurrentPos { get { return pos; } set { pos = value; } }
		public int Length { get { return len; } }

		/// <summary>
		/// True when count more bytes fit between pos and len.
		/// </summary>
		public bool OnRead( int count )
		{
			return pos + count <= len;
		}

		public void reset()
		{
			pos = 0;
			len = 0;
		}

		/// <summary>
		/// Little-endian value of count bytes at index.
		/// </summary>
		public long Get( int index, int count )
		{
			long v = 0;
			// Builds from the highest byte down, so bytes 0x34, 0x12 give 0x1234.
			for( int i = count - 1; i >= 0; i-- )
				v = ( v << 8 ) | m_readData[index + i];
			// Sign-extends: for count 2 and value 0xFFFF, shifting left 48 then arithmetically
			// right 48 gives -1.
			if( count < 8 )
				v = ( v << ( 64 - 8 * count ) ) >> ( 64 - 8 * count );
			return v;
		}

		public void Put( int index, long value, int count )
		{
			// Low byte first; bytes of value beyond count are dropped.
			for( int i = 0; i < count; i++ )
				m_readData[index + i] = (byte)( value >> ( 8 * i ) );
		}

		public byte[] GetBytes( int index, int count )
		{
			byte[] bytes = new byte[count];
			Array.Copy( m_readData, index, bytes, 0, count );
			return bytes;
		}

		public void writeBytes( byte[] arr, int offset, int count )
		{
			Array.Copy( arr, offset, m_readData, pos, count );
			pos += count;
			if( len < pos )
				len = pos;
		}

		private void put( int index, long value, int count )
		{
			Put( index, value, count );
			// Extends len but never shrinks it, so an override inside written data leaves len
			// alone.
			if( len < index + count )
				len = index + count;
		}

		public void writeInt8( sbyte val )
		{
			put( pos, (byte)val, 1 ); pos += 1;
		}

		/// <summary>
		/// The Override writers leave pos unchanged, for patching bytes at an earlier offset.
		/// </summary>
		public void writeInt8Override( sbyte val, int offset )
		{
			put( offset, (byte)val, 1 );
		}

		public void writeInt16( short val )
		{
			put( pos, val, 2 ); pos += 2;
		}

		public void writeInt32( int val )
		{
			put( pos, val, 4 ); pos += 4;
		}

		public void writeInt64( long val )
		{
			put( pos, val, 8 ); pos += 8;
		}

		public void writeInt16Override( short val, int offset )
		{
			put( offset, val, 2 );
		}

		public void writeInt32Override( int val, int offset )
		{
			put( offset, val, 4 );
		}

		public void writeInt64Override( long val, int offset )
		{
			put( offset, val, 8 );
		}

		public void writeFloat( float val )
		{
			writeInt32( BitConverter.SingleToInt32Bits( val ) );
		}

		public void writeDouble( double val )
		{
			writeInt64( BitConverter.DoubleToInt64Bits( val ) );
		}

		public void writeVarInt64( long val )
		{
			ulong v = (ulong)val;
			// Seven bits per byte, low group first, top bit set while more follow; 300 becomes
			// 0xAC, 0x02.
			while( v >= 0x80 )
			{
				writeInt8( (sbyte)(byte)(v | 0x80) );
				v >>= 7;
			}
			writeInt8( (sbyte)(byte)v );
		}

		public void writeVarInt32( int val )
		{
			// Casting through uint keeps a negative int to five bytes instead of the ten its
			// sign-extended long would need.
			writeVarInt64( (uint)val );
		}

		public void writeVarInt16( short val )
		{
			writeVarInt64( (ushort)val );
		}

		/// <summary>
		/// Writes no length prefix; the reader must know the byte count, as readString takes it.
		/// </summary>
		public void writeString( string s )
		{
			writeByteArray( System.Text.Encoding.UTF8.GetBytes( s ) );
		}

		public void writeByteArray( byte[] arr )
		{
			writeBytes( arr, 0, arr.Length );
		}

		public int readVarInt32()
		{
			return (int)readVarInt64();
		}

		public short readVarInt16()
		{
			return (short)readVarInt64();
		}

		public long readVarInt64()
		{
			ulong v = 0;
			int shift = 0;
			byte b;
			do
			{
				// readInt8 sign-extends, so the value is cast back to byte before masking.
				b = (byte)readInt8();
				v |= (ulong)(b & 0x7F) << shift;
				shift += 7;
			}
			while( (b & 0x80) != 0 );
			return (long)v;
		}

		public sbyte readInt8()
		{
			pos += 1;
			return (sbyte)Get( pos - 1, 1 );
		}

		public short readInt16()
		{
			pos += 2;
			return (short)Get( pos - 2, 2 );
		}

		public int readInt32()
		{
			pos += 4;
			return (int)Get( pos - 4, 4 );
		}

		public long readInt64()
		{
			pos += 8;
			return Get( pos - 8, 8 );
		}

		public float readFloat()
		{
			return BitConverter.Int32BitsToSingle( readInt32() );
		}

		public double readDouble()
		{
			return BitConverter.Int64BitsToDouble( readInt64() );
		}

		public string readString( int size )
		{
			pos += size;
			return System.Text.Encoding.UTF8.GetString( m_readData, pos - size, size );
		}

		public byte[] readByteArray( int size )
		{
			pos += size;
			return GetBytes( pos - size, size );
		}
	}
}
