using System;
using System.IO;

public static partial class ExtensionMethods
{
	/// <summary>
	/// Returns a new array one longer, with item last.
	/// </summary>
	public static T[] Add<T>(this T[] array, T item)
	{
		T[] result = new T[array.Length + 1];
		Array.Copy(array, result, array.Length);
		result[array.Length] = item;
		return result;
	}

	public static void Rewind(this MemoryStream stream)
	{
		stream.Position = 0;
	}
}
