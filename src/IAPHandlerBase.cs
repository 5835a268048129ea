using System;
using UnityEngine;

public class IAPHandlerBase : MonoBehaviour
{
	// Buys a product from the store: onResult(paid, failure reason) when the store answers.
	public void Purchase(string productId, Action<bool, string> onResult)
	{
		AppStore.Purchase(productId, onResult);
	}
}
