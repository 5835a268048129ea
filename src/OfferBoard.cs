/*
 * Lookups give null for unknown indexes; both collections are public and can be filled directly.
 */
using System.Collections.Generic;
using UnityEngine;

// Unlock offers by progress-type index, and which of them are done.
public class OfferBoard
{
	public static OfferBoard I { get; } = new OfferBoard();

	public readonly Dictionary<int, UnlockOffer> unlockOffers = new Dictionary<int, UnlockOffer>();
	public readonly HashSet<int> doneOffers = new HashSet<int>();

	public UnlockOffer GetUnlockOfferByTypeIndex(int typeIndex)
	{
		return unlockOffers.TryGetValue(typeIndex, out UnlockOffer offer) ? offer : null;
	}

	public bool CheckUnlockOfferDone(int typeIndex)
	{
		return doneOffers.Contains(typeIndex);
	}

	public void SetDoneAndShowNotification(int typeIndex)
	{
		// HashSet.Add returns false for an index already present, so repeat calls neither log nor
		// change anything.
		if (doneOffers.Add(typeIndex))
		{
			Debug.Log("Unlock offer done: " + typeIndex);
		}
	}
}
