/*
 * Serializable unsafe value type that holds an int count and sixteen chars inline.
 */
namespace Prirarix.Collections
{
	using System;

	[Serializable]
	public unsafe struct String_16
	{
		public const int MaxCount = 16;

		public int count;

		public fixed char v[16];
	}
}
