// Stand-in for the Prime31 Google in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils): no store is reached. Billing is supported and the inventory answers with no
// purchase, but every purchase answers unpaid (purchaseFailedEvent); only a test's own call to
// GoogleIAB.answerPaidForTest makes the next purchase succeed.
using System;
using System.Collections.Generic;
using System.Linq;

public static class GoogleIAB
{
	public static bool isBillingSupported;
	static bool paidForTest;

	/// <summary>For tests only: the next purchase answers paid.</summary>
	public static void answerPaidForTest() { paidForTest = true; }

	public static void init(string publicKey) { GoogleIABManager.Raise(GoogleIABManager.billingSupportedEvent); }

	public static void queryInventory(string[] skus)
	{
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		if (paidForTest)
		{
			paidForTest = false;
			GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		}
		else
			GoogleIABManager.purchaseFailedEvent?.Invoke("Payment not completed");
	}
}

public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;

	internal static void Raise(Action e) { if (e != null) e(); }
}

public class GooglePurchase
{
	public string productId { get; set; }
	public override string ToString() { return "<GooglePurchase> productId: " + productId; }
}

public class GoogleSkuInfo
{
	public string productId { get; set; }
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			System.Collections.IEnumerable list = obj as System.Collections.IEnumerable;
			UnityEngine.Debug.Log(list == null ? obj : string.Join(", ", list.Cast<object>()));
		}
	}
}
