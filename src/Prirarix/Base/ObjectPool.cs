using System.Collections.Generic;
using UnityEngine;

namespace Prirarix.Base
{
	/// <summary>
	/// Pool of instances: inactive ones wait in the pool, checked-out ones are in use (keyed by
	/// their GameObject). The static instance hands out one pool per global type; Push keeps
	/// pools by name.
	/// </summary>
	public partial class ObjectPool
	{
		public static ObjectPool instance = new ObjectPool();

		private static readonly Dictionary<string, ObjectPool> namedPools = new Dictionary<string, ObjectPool>();

		private readonly Dictionary<GLOBALTYPE, ObjectPool> pools = new Dictionary<GLOBALTYPE, ObjectPool>();

		public readonly List<ItemReference> inactive_instances = new List<ItemReference>();

		public readonly Dictionary<GameObject, ItemReference> checked_out_instances = new Dictionary<GameObject, ItemReference>();

		public int CountInactive => inactive_instances.Count;

		public ObjectPool GetPool(GLOBALTYPE globalType)
		{
			if (!pools.TryGetValue(globalType, out ObjectPool pool))
				pools.Add(globalType, pool = new ObjectPool());
			return pool;
		}

		/// <summary>
		/// A new instance enters the pool inactive.
		/// </summary>
		public ItemReference Add(Transform item, string prefabPath, int id, byte resourcesIndex)
		{
			ItemReference itemReference = new ItemReference { Pool = this, Item = item, PrefabPath = prefabPath, Id = id, ResourcesIndex = resourcesIndex };
			item.gameObject.SetActive(false);
			inactive_instances.Add(itemReference);
			return itemReference;
		}

		public void CheckOutInstance(ItemReference itemReference)
		{
			inactive_instances.Remove(itemReference);
			checked_out_instances[itemReference.Item.gameObject] = itemReference;
		}

		public void CheckInInstance(ItemReference itemReference)
		{
			checked_out_instances.Remove(itemReference.Item.gameObject);
			itemReference.Item.gameObject.SetActive(false);
			if (!inactive_instances.Contains(itemReference))
				inactive_instances.Add(itemReference);
		}

		/// <summary>
		/// Puts an object (back) into the pool of that name, inactive.
		/// </summary>
		public static void Push(string poolName, GameObject item)
		{
			if (!namedPools.TryGetValue(poolName, out ObjectPool pool))
				namedPools.Add(poolName, pool = new ObjectPool());
			if (pool.checked_out_instances.TryGetValue(item, out ItemReference itemReference))
				pool.CheckInInstance(itemReference);
			else
				pool.Add(item.transform, poolName, 0, 0);
		}

		public partial class ItemReference
		{
			public ObjectPool Pool;

			public Transform Item;

			public string PrefabPath;

			public int Id;

			public byte ResourcesIndex;
		}

		public partial class ObjectPoolItem
		{
		}
	}
}
