/*
 * Growable byte buffer: arr is the backing store and count the bytes in use, so arr may be longer
 * than count. Each Add method reserves room first, then copies and advances count.
 */
using UnityEngine;

namespace Network
{
	public sealed class ByteArray
	{
		private byte[] arrOrig;
		public byte[] arr;
		public int count;

		public void Add( byte b )
		{
			reserve( count + 1 );
			arr[count++] = b;
		}

		public void AddRange( byte[] array )
		{
			AddRange( array, 0, array.Length );
		}

		public void AddRange( byte[] array, int offset, int length )
		{
			reserve( count + length );
			System.Array.Copy( array, offset, arr, count, length );
			count += length;
		}

		public unsafe void AddRange( byte* array, int offset, int length )
		{
			reserve( count + length );
			for( int i = 0; i < length; i++ )
				arr[count + i] = array[offset + i];
			count += length;
		}

		public void AddBytes( byte value, int amount )
		{
			reserve( count + amount );
			for( int i = 0; i < amount; i++ )
				arr[count++] = value;
		}

		/// <summary>
		/// Grows to exactly size with no spare room, so adding one byte at a time reallocates each
		/// time; e.g. length 4 and size 10 calls expand(6), giving a 10-byte array.
		/// </summary>
		public void reserve( int size )
		{
			if( arr == null || arr.Length < size )
				expand( size - ( arr == null ? 0 : arr.Length ) );
		}

		public void expand( int size )
		{
			byte[] grown = new byte[( arr == null ? 0 : arr.Length ) + size];
			if( arr != null )
				System.Array.Copy( arr, grown, count );
			if( arrOrig == null )
				arrOrig = arr;
			arr = grown;
		}

		/// <summary>
		/// Keeps arr and its contents; later adds overwrite from index 0.
		/// </summary>
		public void Clear()
		{
			count = 0;
		}

		public byte[] ToArray( bool forceDeepCopy = false )
		{
			// Returns arr itself, not a copy, when it is exactly full, so the caller then shares
			// the buffer.
			if( !forceDeepCopy && arr != null && arr.Length == count )
				return arr;
			byte[] copy = new byte[count];
			if( count > 0 )
				System.Array.Copy( arr, copy, count );
			return copy;
		}

		public void DataAdded( int count )
		{
			this.count += count;
		}
	}
}
