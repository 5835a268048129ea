/*
 * Maps short keys to reference values with two parallel arrays, Keys and Values, whose first
 * _Count slots are live and are searched linearly by IndexOf. Lookups, overrides and removals all
 * go through that scan, so entries stay in insertion order until a removal moves the last entry
 * into the gap.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	[Token(Token = "0x2000481")]
	public sealed class Int16SmallDictionary<T> where T : class
	{
		[Token(Token = "0x170001EF")]
		public int Count
		{
			[Token(Token = "0x6001BEB")]
			get
			{
				return _Count;
			}
		}

		[Token(Token = "0x170001F0")]
		public int Capacity
		{
			[Token(Token = "0x6001BEC")]
			get
			{
				return Keys == null ? 0 : Keys.Length;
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
			if (Keys == null || _Count == Keys.Length)
			{
				// First allocation is max(StartCapacity, 4), then capacity doubles: with
				// StartCapacity 0 the fifth Add grows 4 slots to 8. Both arrays resize together so
				// key and value slots stay paired.
				int capacity = Keys == null ? Math.Max(StartCapacity, 4) : Keys.Length * 2;
				Array.Resize(ref Keys, capacity);
				Array.Resize(ref Values, capacity);
			}
			// There is no duplicate check here: adding a key that is already present takes a new
			// slot, and lookups then find the earlier one.
			Keys[_Count] = key;
			Values[_Count] = value;
			_Count++;
		}

		[Token(Token = "0x6001BEF")]
		public void AddOverride(short key, T value)
		{
			int index = IndexOf(key);
			if (index >= 0)
				Values[index] = value;
			else
				Add(key, value);
		}

		[Token(Token = "0x6001BF0")]
		public T Get(short key)
		{
			int index = IndexOf(key);
			return index >= 0 ? Values[index] : null;
		}

		[Token(Token = "0x6001BF1")]
		public bool Contains(short key)
		{
			return IndexOf(key) >= 0;
		}

		[Token(Token = "0x6001BF2")]
		public T GetFromIndex(int index)
		{
			// Index is not checked against Count, and any call before the first Add throws
			// NullReferenceException because the arrays are still null.
			return Values[index];
		}

		[Token(Token = "0x6001BF3")]
		public short GetKeyFromIndex(int index)
		{
			return Keys[index];
		}

		[Token(Token = "0x6001BF4")]
		public int Remove(short key, short nullKey = 0)
		{
			int index = IndexOf(key);
			if (index < 0)
				return -1;
			// Swap-remove: with keys [3,7,9], removing 3 leaves [9,7] and returns 0. The vacated
			// last slot is reset to nullKey and null.
			_Count--;
			Keys[index] = Keys[_Count];
			Values[index] = Values[_Count];
			Keys[_Count] = nullKey;
			Values[_Count] = null;
			return index;
		}
	
		/// <summary>
		/// Removing moves the last entry into the freed slot; the index returned is that slot (-1: no key).
		/// </summary>
		public bool TryGetValue(short key, out T value)
		{
			value = Get(key);
			// A key stored with a null value reports false, the same as a missing key.
			return value != null;
		}

		public T this[short key]
		{
			get { return Get(key); }
			set { AddOverride(key, value); }
		}

		private int IndexOf(short key)
		{
			for (int i = 0; i < _Count; i++)
				if (Keys[i] == key)
					return i;
			return -1;
		}
	}
}
