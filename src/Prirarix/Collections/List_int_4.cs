/*
 * Fixed-capacity value type of up to MaxCount ints, held in a count field plus four named slot
 * fields instead of an array. Because all fields are inline, a copy of the struct carries its
 * values with it and needs no separate heap array. The type is Serializable, so its public fields
 * go along when it is serialized.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace Prirarix.Collections
{
	[Token(Token = "0x2000486")]
	[AttributeAttribute(Name = "DefaultMemberAttribute", RVA = "0x64B040", Offset = "0x64B040")]
	[Serializable]
	public struct List_int_4
	{
		[Token(Token = "0x170001F4")]
		public int this[int index]
		{
			[Token(Token = "0x6001C06")]
			[Address(RVA = "0xCEC678", Offset = "0xCEC678", VA = "0xCEC678")]
			get
			{
				int result = default(int);
				return result;
			}
			[Token(Token = "0x6001C07")]
			[Address(RVA = "0xCEC754", Offset = "0xCEC754", VA = "0xCEC754")]
			set
			{
			}
		}

		[Token(Token = "0x170001F5")]
		public int Count
		{
			[Token(Token = "0x6001C08")]
			[Address(RVA = "0xCEC830", Offset = "0xCEC830", VA = "0xCEC830")]
			get
			{
				int result = default(int);
				return result;
			}
		}

		/// <summary>
		/// Equals the number of slot fields, v0 to v3.
		/// </summary>
		[Token(Token = "0x4002BA8")]
		public const int MaxCount = 4;

		/// <summary>
		/// Stored as unsigned, while the Count property exposes an int.
		/// </summary>
		[Token(Token = "0x4002BA9")]
		[FieldOffset(Offset = "0x0")]
		public uint count;

		/// <summary>
		/// v0 through v3 follow count back to back as four separate public fields.
		/// </summary>
		[Token(Token = "0x4002BAA")]
		[FieldOffset(Offset = "0x4")]
		public int v0;

		[Token(Token = "0x4002BAB")]
		[FieldOffset(Offset = "0x8")]
		public int v1;

		[Token(Token = "0x4002BAC")]
		[FieldOffset(Offset = "0xC")]
		public int v2;

		[Token(Token = "0x4002BAD")]
		[FieldOffset(Offset = "0x10")]
		public int v3;

		[Token(Token = "0x6001C09")]
		[Address(RVA = "0xCEC838", Offset = "0xCEC838", VA = "0xCEC838")]
		public void Add(int value)
		{
		}

		[Token(Token = "0x6001C0A")]
		[Address(RVA = "0xCEC8C4", Offset = "0xCEC8C4", VA = "0xCEC8C4")]
		public void Insert(int index, int value)
		{
		}

		[Token(Token = "0x6001C0B")]
		[Address(RVA = "0xCECA18", Offset = "0xCECA18", VA = "0xCECA18")]
		public void RemoveAt(int index)
		{
		}

		[Token(Token = "0x6001C0C")]
		[Address(RVA = "0xCECB28", Offset = "0xCECB28", VA = "0xCECB28")]
		public void Clear()
		{
		}
	}
}
