/*
 * Stored in one byte: Other is 0, Gold 1 and Silver 2.
 */
namespace Assets.Scripts.Utils.StoreKit
{
    public enum PurchaseType : byte
    {
        Other,
        Gold,
        Silver
    }
}
