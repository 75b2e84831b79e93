// Stand-in for the app store (StoreKit) plugin binding: there is no store here, so product requests fail
// and every purchase answers unpaid (cancelled). Only a test's own call (AnswerNextPurchasePaidForTest) may
// make one purchase succeed. Answers reach the game as the native plugin's would: a message by name to
// the "StoreKitManager" game object.
using System;
using UnityEngine;

/// <summary>The app store binding</summary>
public static class StoreKitBinding
{
    private const string CallbackObject = "StoreKitManager";
    private static bool nextPurchasePaid;

    /// <summary>Writes an analytics event to the log</summary>
    public static void LogEvent(string eventName)
    {
        Debug.Log("Event: " + eventName);
    }

    /// <summary>Free memory in megabytes, as the process sees it</summary>
    public static int GetFreeMemory()
    {
        GCMemoryInfo info = GC.GetGCMemoryInfo();
        long free = info.TotalAvailableMemoryBytes - GC.GetTotalMemory(false);
        return (int)(free / (1024 * 1024));
    }

    /// <summary>Asks the store for its products: there is no store, so the request fails</summary>
    public static void requestProductData(string productIdentifiers)
    {
        EngineHost.SendMessageTo(CallbackObject, "productsRequestDidFail", "No store on this machine");
    }

    /// <summary>Buys a product: answered as cancelled (unpaid) unless a test asked for one paid answer</summary>
    public static void purchaseProduct(string productIdentifier, int quantity)
    {
        if (nextPurchasePaid)
        {
            nextPurchasePaid = false;
            EngineHost.SendMessageTo(CallbackObject, "productPurchased", productIdentifier);
            return;
        }

        EngineHost.SendMessageTo(CallbackObject, "productPurchaseCancelled", "Purchases are not available");
    }

    /// <summary>Test only: the next purchase is answered as paid</summary>
    public static void AnswerNextPurchasePaidForTest()
    {
        nextPurchasePaid = true;
    }
}
