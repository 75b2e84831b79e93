// SKELETON: declared from its callers, to be written for real.
/// <summary>StoreKit purchase manager with purchase events and the product list; capitalised event names and game-specific members (IsUnlockContentPurchaseAvailable, UnlockContentProfile) suggest a project-customised version of the prime31 StoreKitManager. Likely library: prime31 StoreKit plugin (customised) — may equally be project code.</summary>
public static class StoreKitManager
{
    public static bool IsUnlockContentPurchaseAvailable { get; set; }

    public static event global::System.Action<string> PurchaseCancelled;

    public static event global::System.Action<string> PurchaseFailed;

    public static event global::System.Action<string, string, int> PurchaseSuccessful;

    public static global::System.Collections.Generic.List<StoreKitProduct> StoreKitProducts { get; set; }

    public static void UnlockContentProfile()
    {
        throw new System.NotImplementedException();
    }
}
