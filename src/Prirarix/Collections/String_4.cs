/*
 * Serializable unsafe value type that holds an int count and four chars inline.
 */
namespace Prirarix.Collections
{
	using System;

	[Serializable]
	public unsafe struct String_4
	{
		public const int MaxCount = 4;

		public int count;

		public fixed char v[4];
	}
}
