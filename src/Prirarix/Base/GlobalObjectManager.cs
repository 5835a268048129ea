using System.Collections.Generic;

namespace Prirarix.Base
{
	/// <summary>
	/// The active global objects of each type.
	/// </summary>
	public static class GlobalObjectManager
	{
		public static Dictionary<GLOBALTYPE, List<ObjectGlobalInfoBase>> activeItems = new Dictionary<GLOBALTYPE, List<ObjectGlobalInfoBase>>();

		/// <summary>
		/// Opens the type's entry, so its objects can be listed as active.
		/// </summary>
		public static void ActivateGlobalItem(GLOBALTYPE globalType)
		{
			if (!activeItems.ContainsKey(globalType))
				activeItems.Add(globalType, new List<ObjectGlobalInfoBase>());
		}
	}
}
