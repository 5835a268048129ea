/*
 * Serializable unsafe value type that holds an int count and five chars inline.
 */
namespace Prirarix.Collections
{
	using System;

	[Serializable]
	public unsafe struct String_5
	{
		public const int MaxCount = 5;

		public int count;

		public fixed char v[5];
	}
}
