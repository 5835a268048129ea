/*
 * A base for serializable analytics user data that writes its values into a string-keyed
 * dictionary.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;

namespace JalroLin.Analytics
{
	[Serializable]
	[Token(Token = "0x2000569")]
	public abstract class AUserData
	{
		[Token(Token = "0x6001FF8")]
		public abstract void Populate(ref Dictionary<string, object> dictionary);
	}
}
