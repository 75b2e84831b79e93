using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;

/// <summary>
/// The game's side of the app store: the products, the purchases asked for and their answers,
/// which the store plugin sends to the "StoreKitManager" object. A paid product credits its gold
/// or silver, or unlocks all content, before the success event is raised.
/// </summary>
public class StoreKitManager : UnityBehaviour, IStoreKitCallbacks
{
    static StoreKitManager()
    {
        StoreKitProducts = new List<StoreKitProduct>();
    }

    public static event Action<string> PurchaseCancelled;

    public static event Action<string> PurchaseFailed;

    /// <summary>
    /// Product identifier, receipt and quantity of a paid purchase.
    /// </summary>
    public static event Action<string, string, int> PurchaseSuccessful;

    public static bool IsUnlockContentPurchaseAvailable
    {
        get { return UnlockContentProduct != null; }
    }

    public static List<StoreKitProduct> StoreKitProducts { get; private set; }

    private static StoreKitProduct UnlockContentProduct
    {
        get { return StoreKitProducts.FirstOrDefault(product => product.PurchaseType == PurchaseType.Other); }
    }

    /// <summary>
    /// Buys the unlocking of all content.
    /// </summary>
    public static void UnlockContentProfile()
    {
        if (!IsUnlockContentPurchaseAvailable || !UnlockContentProduct.Purchase())
        {
            GuiMenuMain.IsBuyingUnlock = false;
        }
    }

    public void OrderCallback(string result)
    {
        WriteToLog("StoreKit order: " + result);
    }

    public void productPurchaseCancelled(string error)
    {
        GuiMenuMain.IsBuyingUnlock = false;
        if (PurchaseCancelled != null)
        {
            PurchaseCancelled(error);
        }
    }

    public void productPurchaseFailed(string error)
    {
        GuiMenuMain.IsBuyingUnlock = false;
        if (PurchaseFailed != null)
        {
            PurchaseFailed(error);
        }
    }

    public void productPurchased(string returnValue)
    {
        StoreKitProduct product = StoreKitProducts.FirstOrDefault(candidate => candidate.Identifier == returnValue);
        if (product == null)
        {
            productPurchaseFailed("Unknown product " + returnValue);
            return;
        }

        if (product.IsGold)
        {
            Profile.Pilot.Gold += product.MoneyToBuy;
        }
        else if (product.IsSilver)
        {
            Profile.Pilot.Money += product.MoneyToBuy;
        }
        else if (GuiMenuMain.IsBuyingUnlock)
        {
            GuiMenuMain.IsBuyingUnlock = false;
            ProfileHelicopterHelper.UnlockAllHelicopters();
            UpgradeBonusHelper.UnlockAllBonuses();
            Profile.SynchronizeWithPlayerPrefs(true);
        }

        if (PurchaseSuccessful != null)
        {
            PurchaseSuccessful(product.Identifier, string.Empty, 1);
        }
    }

    /// <summary>
    /// One product a line: identifier|price|currency symbol|purchase type (PurchaseType number)|gold
    /// or silver given.
    /// </summary>
    public void productsReceived(string productString)
    {
        StoreKitProducts = productString.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(line => line.Split('|'))
            .Select(fields => new StoreKitProduct { Identifier = fields[0], Price = fields[1], CurrencySymbol = fields[2], PurchaseType = (PurchaseType)byte.Parse(fields[3]), MoneyToBuy = int.Parse(fields[4]) })
            .ToList();
    }

    public void productsRequestDidFail(string error)
    {
        WriteToLog("StoreKit products: " + error);
    }

    public void restoreCompletedTransactionsFailed(string error)
    {
        WriteToLog("StoreKit restore: " + error);
    }

    public void restoreCompletedTransactionsFinished(string empty)
    {
    }

    public void validateReceiptFailed(string error)
    {
        WriteToLog("StoreKit receipt: " + error);
    }

    public void validateReceiptFinished(string statusCode)
    {
    }

    public void validateReceiptRawResponse(string response)
    {
    }

    public void MemoryWarning(string error)
    {
        CommonGameObject.Instance.FreeMemory();
    }

    /// <summary>
    /// Only where purchases can be made are the store's products asked for.
    /// </summary>
    protected override void Start()
    {
        if (MoneyHelper.CanMakePurchase && StoreKitProducts.Count == 0)
        {
            StoreKitBinding.requestProductData(string.Empty);
        }
    }
}
