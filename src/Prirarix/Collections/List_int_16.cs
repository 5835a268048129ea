/*
 * Serializable value type that stores sixteen int fields, v0 to v15, inline beside a uint count,
 * with MaxCount set to that same 16.
 */
namespace Prirarix.Collections
{
	using System;

	[Serializable]
	public struct List_int_16
	{
		public const int MaxCount = 16;

		public uint count;

		public int v0;

		public int v1;

		public int v2;

		public int v3;

		public int v4;

		public int v5;

		public int v6;

		public int v7;

		public int v8;

		public int v9;

		public int v10;

		public int v11;

		public int v12;

		public int v13;

		public int v14;

		public int v15;
	}
}
