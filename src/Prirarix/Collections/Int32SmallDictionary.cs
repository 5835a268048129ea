using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	/// <summary>
	/// Same layout as Int16SmallDictionary, but with int keys. T is a class, so lookups can return
	/// null.
	/// </summary>
	[Token(Token = "0x2000482")]
	public sealed class Int32SmallDictionary<T> where T : class
	{
		[Token(Token = "0x170001F1")]
		public int Count
		{
			[Token(Token = "0x6001BF5")]
			get
			{
				int result = default(int);
				return result;
			}
		}

		[Token(Token = "0x170001F2")]
		public int Capacity
		{
			[Token(Token = "0x6001BF6")]
			get
			{
				int result = default(int);
				return result;
			}
		}

		[Token(Token = "0x4002B9E")]
		[FieldOffset(Offset = "0x0")]
		public int StartCapacity;

		[Token(Token = "0x4002B9F")]
		[FieldOffset(Offset = "0x0")]
		private int _Count;

		[Token(Token = "0x4002BA0")]
		[FieldOffset(Offset = "0x0")]
		private int[] Keys;

		[Token(Token = "0x4002BA1")]
		[FieldOffset(Offset = "0x0")]
		private T[] Values;

		[Token(Token = "0x6001BF8")]
		public void Add(int key, T value)
		{
		}

		[Token(Token = "0x6001BF9")]
		public void AddOverride(int key, T value)
		{
		}

		[Token(Token = "0x6001BFA")]
		public T Get(int key)
		{
			return null;
		}

		[Token(Token = "0x6001BFB")]
		public bool Contains(int key)
		{
			bool result = default(bool);
			return result;
		}

		[Token(Token = "0x6001BFC")]
		public T GetFromIndex(int index)
		{
			return null;
		}

		/// <summary>
		/// Reads by position. The key at an index pairs with the value at the same index.
		/// </summary>
		[Token(Token = "0x6001BFD")]
		public int GetKeyFromIndex(int index)
		{
			int result = default(int);
			return result;
		}

		/// <summary>
		/// nullKey is optional and defaults to 0.
		/// </summary>
		[Token(Token = "0x6001BFE")]
		public int Remove(int key, int nullKey = 0)
		{
			int result = default(int);
			return result;
		}
	}
}
