/*
 * Holds reference values by integer index in one backing array that starts out null and grows when
 * Set writes past its end. Get returns null for any slot it cannot read, and the indexer forwards
 * to Get and Set.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	[Token(Token = "0x2000483")]
	[AttributeAttribute(Name = "DefaultMemberAttribute", RVA = "0x64AFD4", Offset = "0x64AFD4")]
	public sealed class Array<T> where T : class
	{
		[Token(Token = "0x4002BA2")]
		[FieldOffset(Offset = "0x0")]
		public int StartCapacity;

		[Token(Token = "0x4002BA3")]
		[FieldOffset(Offset = "0x0")]
		private T[] Values;

		public Array()
		{
		}

		public Array(int capacity)
		{
			StartCapacity = capacity;
			Values = new T[capacity];
		}

		public int Length
		{
			// Counts allocated slots, including slots never set, not the number of stored values.
			get { return Values == null ? 0 : Values.Length; }
		}

		[Token(Token = "0x6001C00")]
		public void Set(int index, T value)
		{
			// New size is the largest of index+1, StartCapacity and twice the current size (4 when
			// unallocated): with 8 slots, Set(8) resizes to 16; unallocated with StartCapacity 0,
			// Set(10) resizes to 11. A negative index still throws on the write below.
			if (Values == null || index >= Values.Length)
				System.Array.Resize(ref Values, Math.Max(index + 1, Math.Max(StartCapacity, Values == null ? 4 : Values.Length * 2)));
			Values[index] = value;
		}

		[Token(Token = "0x6001C01")]
		public T Get(int index)
		{
			return Values != null && index >= 0 && index < Values.Length ? Values[index] : null;
		}

		[Token(Token = "0x170001F3")]
		public T this[int index]
		{
			[Token(Token = "0x6001C02")]
			get
			{
				return Get(index);
			}
			[Token(Token = "0x6001C03")]
			set
			{
				Set(index, value);
			}
		}
	}
}
