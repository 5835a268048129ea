/*
 * Resource helpers: LoadAsync loads synchronously at once and wraps the asset and its path in an
 * AsyncLoad.
 */
using UnityEngine;

public static partial class ExtensionMethods
{
	public static T Load<T>(this string path) where T : Object
	{
		return Resources.Load<T>(path);
	}

	public static AsyncLoad LoadAsync(string path)
	{
		return new AsyncLoad { path = path, asset = Resources.Load(path) };
	}
}
