/// <summary>
/// Callbacks for store purchase, product list, restore and receipt validation results, plus memory
/// warnings. Every method returns nothing and receives its result as one string.
/// </summary>
public interface IStoreKitCallbacks
{
	void OrderCallback(string result);
	void productPurchaseCancelled(string error);
	void productPurchaseFailed(string error);
	void productPurchased(string returnValue);
	void productsReceived(string productString);
	void productsRequestDidFail(string error);
	void restoreCompletedTransactionsFailed(string error);
	void restoreCompletedTransactionsFinished(string empty);
	void validateReceiptFailed(string error);
	void validateReceiptFinished(string statusCode);
	void validateReceiptRawResponse(string response);
	void MemoryWarning(string error);
}
