/*
 * Same linear-scan map as the short-keyed version but with int keys: Keys and Values are parallel
 * arrays and entries 0 to _Count-1 are live. AddOverride, Get, Contains and Remove all find
 * entries through IndexOf's front-to-back scan, so each costs time linear in Count.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	[Token(Token = "0x2000482")]
	public sealed class Int32SmallDictionary<T> where T : class
	{
		[Token(Token = "0x170001F1")]
		public int Count
		{
			[Token(Token = "0x6001BF5")]
			get
			{
				return _Count;
			}
		}

		[Token(Token = "0x170001F2")]
		public int Capacity
		{
			[Token(Token = "0x6001BF6")]
			get
			{
				return Keys == null ? 0 : Keys.Length;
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
			if (Keys == null || _Count == Keys.Length)
			{
				// Starts at max(StartCapacity, 4) slots, then doubles: StartCapacity 10 gives 10
				// slots, then 20.
				int capacity = Keys == null ? Math.Max(StartCapacity, 4) : Keys.Length * 2;
				Array.Resize(ref Keys, capacity);
				Array.Resize(ref Values, capacity);
			}
			// Appends without looking for the key; AddOverride replaces an existing value instead.
			Keys[_Count] = key;
			Values[_Count] = value;
			_Count++;
		}

		[Token(Token = "0x6001BF9")]
		public void AddOverride(int key, T value)
		{
			int index = IndexOf(key);
			if (index >= 0)
				Values[index] = value;
			else
				Add(key, value);
		}

		[Token(Token = "0x6001BFA")]
		public T Get(int key)
		{
			int index = IndexOf(key);
			return index >= 0 ? Values[index] : null;
		}

		[Token(Token = "0x6001BFB")]
		public bool Contains(int key)
		{
			return IndexOf(key) >= 0;
		}

		[Token(Token = "0x6001BFC")]
		public T GetFromIndex(int index)
		{
			// Index is not checked against Count.
			return Values[index];
		}

		[Token(Token = "0x6001BFD")]
		public int GetKeyFromIndex(int index)
		{
			return Keys[index];
		}

		[Token(Token = "0x6001BFE")]
		public int Remove(int key, int nullKey = 0)
		{
			int index = IndexOf(key);
			if (index < 0)
				return -1;
			// The last live entry fills the hole, so indexes seen through GetKeyFromIndex can
			// change after any removal. The freed tail slot gets nullKey and a null value.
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
		private int IndexOf(int key)
		{
			for (int i = 0; i < _Count; i++)
				if (Keys[i] == key)
					return i;
			return -1;
		}
	}
}
