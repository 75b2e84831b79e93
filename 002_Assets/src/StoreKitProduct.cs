// SKELETON: declared from its callers, to be written for real.
/// <summary>In-app-purchase product (price, currency symbol, gold/silver amount, Purchase()). prime31 StoreKitProduct extended with game fields (IsGold/IsSilver/MoneyToBuy) — likely customised plugin code.</summary>
public class StoreKitProduct
{
    public string CurrencySymbol { get; set; }

    public bool IsGold { get; set; }

    public bool IsSilver { get; set; }

    public int MoneyToBuy { get; set; }

    public string Price { get; set; }

    public bool Purchase()
    {
        throw new System.NotImplementedException();
    }
}
