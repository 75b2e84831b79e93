using Assets.Scripts.Utils.StoreKit;

/// <summary>
/// A product of the app store: gold, silver or the unlocking of all content.
/// </summary>
public class StoreKitProduct
{
    public string CurrencySymbol { get; set; }

    public string Identifier { get; set; }

    public bool IsGold
    {
        get { return PurchaseType == PurchaseType.Gold; }
    }

    public bool IsSilver
    {
        get { return PurchaseType == PurchaseType.Silver; }
    }

    /// <summary>
    /// Gold or silver the product gives.
    /// </summary>
    public int MoneyToBuy { get; set; }

    public string Price { get; set; }

    public PurchaseType PurchaseType { get; set; }

    /// <summary>
    /// Asks the store for the product; the answer comes later as a purchase event of
    /// StoreKitManager. False when the store cannot take the request.
    /// </summary>
    public bool Purchase()
    {
        if (!StoreKitBinding.canMakePayments())
        {
            return false;
        }

        StoreKitBinding.purchaseProduct(Identifier, 1);
        return true;
    }
}
