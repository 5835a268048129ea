// Stand-in for the app store's billing (the source names no store SDK): no store here, so every purchase
// answers unpaid; only a test may set AppStore.TestPaid to have purchases paid.
using System;
using UnityEngine;

public static class AppStore
{
    public static bool TestPaid;

    // Answers onResult(paid, failure reason) at once.
    public static void Purchase(string productId, Action<bool, string> onResult)
    {
        Debug.Log("[Store] purchase " + productId + (TestPaid ? ": paid" : ": not paid"));
        onResult(TestPaid, TestPaid ? null : "PaymentDeclined");
    }
}
