/*
 * Selects either the sandbox or the production environment of the Adjust SDK.
 */
using com.adjust.sdk;
using Il2CppDummyDll;
using UnityEngine;

namespace com.adjust.sdk
{
	[Token(Token = "0x2000554")]
	public enum AdjustEnvironment
	{
		[Token(Token = "0x40030E4")]
		Sandbox,
		[Token(Token = "0x40030E5")]
		Production
	}
}
