using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	/// <summary>
	/// Maps short keys to reference-type values held in the parallel arrays Keys and Values.
	/// Because T is a class, Get and GetFromIndex can return null.
	/// </summary>
	[Token(Token = "0x2000481")]
	public sealed class Int16SmallDictionary<T> where T : class
	{
		[Token(Token = "0x170001EF")]
		public int Count
		{
			[Token(Token = "0x6001BEB")]
			get
			{
				int result = default(int);
				return result;
			}
		}

		[Token(Token = "0x170001F0")]
		public int Capacity
		{
			[Token(Token = "0x6001BEC")]
			get
			{
				int result = default(int);
				return result;
			}
		}

		[Token(Token = "0x4002B9A")]
		[FieldOffset(Offset = "0x0")]
		public int StartCapacity;

		[Token(Token = "0x4002B9B")]
		[FieldOffset(Offset = "0x0")]
		private int _Count;

		[Token(Token = "0x4002B9C")]
		[FieldOffset(Offset = "0x0")]
		private short[] Keys;

		[Token(Token = "0x4002B9D")]
		[FieldOffset(Offset = "0x0")]
		private T[] Values;

		[Token(Token = "0x6001BEE")]
		public void Add(short key, T value)
		{
		}

		[Token(Token = "0x6001BEF")]
		public void AddOverride(short key, T value)
		{
		}

		[Token(Token = "0x6001BF0")]
		public T Get(short key)
		{
			return null;
		}

		[Token(Token = "0x6001BF1")]
		public bool Contains(short key)
		{
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// Reads by position, not by key. The entry at an index in Values pairs with the same index
		/// in Keys.
		/// </summary>
		[Token(Token = "0x6001BF2")]
		public T GetFromIndex(int index)
		{
			return null;
		}

		[Token(Token = "0x6001BF3")]
		public short GetKeyFromIndex(int index)
		{
			short result = default(short);
			return result;
		}

		/// <summary>
		/// nullKey is optional and defaults to 0.
		/// </summary>
		[Token(Token = "0x6001BF4")]
		public int Remove(short key, short nullKey = 0)
		{
			int result = default(int);
			return result;
		}
	}
}
