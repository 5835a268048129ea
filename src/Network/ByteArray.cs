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
		}

		public void AddRange( byte[] array )
		{
		}

		public void AddRange( byte[] array, int offset, int length )
		{
		}

		/// <summary>
		/// The caller must keep the pointer valid and pinned for offset through offset + length.
		/// </summary>
		public unsafe void AddRange( byte* array, int offset, int length )
		{
		}

		public void AddBytes( byte value, int amount )
		{
		}

		public void reserve( int size )
		{
		}

		public void expand( int size )
		{
		}

		public void Clear()
		{
		}

		/// <summary>
		/// forceDeepCopy defaults to false.
		/// </summary>
		public byte[] ToArray( bool forceDeepCopy = false )
		{
			return null;
		}

		public void DataAdded( int count )
		{
		}
	}
}
