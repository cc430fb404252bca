using UnityEngine;
using Facebook.Unity;

public static class FBPayments
{
	// URL of the page with the code for initiating payments
	private static readonly string PaymentObjectURL = "https://cdn.example/revolt3/WebPlayer/payments/{0}.html";
	
	// Buying the item for the selected currency
	public static void BuyGems(int _ID, string _payload, DelegateInt _callback = null)
	{
		// currency & product ID now passed as URL parameter
		var url = string.Format(PaymentObjectURL, _ID.ToString());									// path to my code to handle the payment

		// Initiate the payment
		FB.Canvas.Pay(url, "purchaseitem", 1, null, null, _payload, null, null, delegate (IPayResult result)
		{
			Debug.Log("PayCallback");

			// On an error the server purchase is never sent and _callback is never invoked, so the
			// loading indicator must be hidden here.
			if (result.Error != null)
			{
				UISystem.UIManager.OpenErrorPopup(result.Error);
				Revolt3.GameManager.Instance.ShowLoading(false);
				return;
			}

			Debug.Log(result.RawResult);
			object _paymentID;
			// Only a result carrying payment_id counts as paid; that ID goes to the server as the
			// transaction ID.
			if (result.ResultDictionary.TryGetValue("payment_id", out _paymentID))
			{
				// PaymentID (transactionID)
				var paymentID = _paymentID.ToString();
				Debug.Log("Payment complete");
				Debug.Log("Payment id:" + paymentID);

				// give coins to the user
				Revolt3.NetworkManager.Instance.ShopBuy_InApp(MyData.Data.eShopType.GemShop, _ID, paymentID, _callback);
			}
			else
			{
				UISystem.UIManager.OpenErrorPopup("Payment error");
				Revolt3.GameManager.Instance.ShowLoading(false);
			}
		});
	}
	
	private static bool VerifyPayment(string paymentID)
	{
		return true;
	}
}
