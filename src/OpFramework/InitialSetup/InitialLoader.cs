/*
 * Thin wrappers over Resources.Load; each returns null when no asset of the asked type is at that
 * path.
 */
using UnityEngine;

namespace OpFramework.InitialSetup
{
	// Content loaded by name from Resources: sprites, prefabs and effect prefabs.
	public static class InitialLoader
	{
		public static Sprite GetContent(string contentName)
		{
			return Resources.Load<Sprite>(contentName);
		}

		public static Sprite GetSprite(string spriteName)
		{
			return Resources.Load<Sprite>(spriteName);
		}

		public static GameObject GetPrefab(string prefabName)
		{
			return Resources.Load<GameObject>(prefabName);
		}

		public static GameObject GetEffectPrefab(ResLoad.EffectPrefabs effect)
		{
			// The enum member's name is the resource path, so renaming a member changes which
			// asset loads.
			return Resources.Load<GameObject>(effect.ToString());
		}
	}
}
