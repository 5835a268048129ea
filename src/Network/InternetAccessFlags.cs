/*
 * Byte-sized bit flags for DNS, UDP, TCP, TLS and login access. They combine by OR, so DNS plus
 * TCP is 5.
 */
using System;
using Il2CppDummyDll;

namespace Network
{
	[Token(Token = "0x2000418")]
	[Flags]
	public enum InternetAccessFlags : byte
	{
		[Token(Token = "0x40025FE")]
		None = 0,
		[Token(Token = "0x40025FF")]
		DNS = 1,
		[Token(Token = "0x4002600")]
		UDP = 2,
		[Token(Token = "0x4002601")]
		TCP = 4,
		[Token(Token = "0x4002602")]
		TLS = 8,
		[Token(Token = "0x4002603")]
		Login = 16
	}
}
