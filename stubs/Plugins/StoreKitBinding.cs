// Stand-in for the app store (StoreKit) plugin binding: no store is reached here. Product requests are
// answered with the products of the data file beside it (StoreKitProducts.txt, placeholder prices) and every
// purchase answers unpaid (cancelled). Answers reach the game as the native plugin's would: a message by name
// to the "StoreKitManager" game object, on the frame after the request.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>The app store binding</summary>
public static class StoreKitBinding
{
    private const string CallbackObject = "StoreKitManager";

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

    /// <summary>Whether purchases may be asked for: they may, and each is answered</summary>
    public static bool canMakePayments()
    {
        return true;
    }

    /// <summary>Asks the store for its products: answered with the data file's, one a line as the store sends them</summary>
    public static void requestProductData(string productIdentifiers)
    {
        string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "StoreKitProducts.txt"));
        Answer("productsReceived", string.Join("\n", lines.Where(line => line.Length > 0 && !line.StartsWith("#"))));
    }

    /// <summary>Buys a product: no store is reached, so it is answered as cancelled (unpaid)</summary>
    public static void purchaseProduct(string productIdentifier, int quantity)
    {
        Answer("productPurchaseCancelled", "Purchases are not available");
    }

    private static void Answer(string message, string argument)
    {
        foreach (MonoBehaviour behaviour in EngineHost.FindAll<MonoBehaviour>())
        {
            if (behaviour.gameObject.name == CallbackObject)
            {
                behaviour.StartCoroutine(AnswerNextFrame(message, argument));
                return;
            }
        }
    }

    private static IEnumerator AnswerNextFrame(string message, string argument)
    {
        yield return null;
        EngineHost.SendMessageTo(CallbackObject, message, argument);
    }
}
