using UnityEngine;

namespace Pooling
{
	public static class PoolingMethods
	{
		// An instance of prefab under parent, named like the prefab.
		public static GameObject InstantiateSilent(GameObject prefab, Transform parent)
		{
			GameObject instance = Object.Instantiate(prefab, parent);
			instance.name = prefab.name;
			return instance;
		}
	}
}
