// Stand-in for the phone's billing plug-ins (Google in-app billing and Apple's StoreKit) and the
// listeners they report to. No store here: billing sets up and lists what this player owns, but
// every purchase is refused as unpaid. Only the tests set `paid`.
using System.Collections.Generic;

public class GooglePurchase
{
	public string orderId, packageName, productId, purchaseToken;
}

public class GoogleIAB
{
	public static bool paid;
	static readonly List<GooglePurchase> owned = new List<GooglePurchase>();

	public static void init(string publicKey) { GoogleIABEventListener.IABEvent = IAB_EVENT.IAB_INIT_SUCCESS; }

	/// <summary>Owned items of the asked products go to purchasesList: bought and not yet used.</summary>
	public static void queryInventory(string[] productIds)
	{
		GoogleIABEventListener.purchasesList = owned.FindAll(p => System.Array.IndexOf(productIds, p.productId) >= 0);
		GoogleIABEventListener.IABEvent = IAB_EVENT.IAB_INVENTORY_SUCCESS;
	}

	public static void purchaseProduct(string productId)
	{
		if (!paid)
		{
			GoogleIABEventListener.IABEvent = IAB_EVENT.IAB_PURCHASE_FAILED;
			return;
		}
		GooglePurchase p = new GooglePurchase { orderId = "GPA." + (owned.Count + 1), packageName = "card.game", productId = productId, purchaseToken = System.Guid.NewGuid().ToString("N") };
		owned.Add(p);
		GoogleIABEventListener.curPurchase = p;
		GoogleIABEventListener.IABEvent = IAB_EVENT.IAB_PURCHASE_SUCCESS;
	}

	public static void consumeProduct(string productId)
	{
		GooglePurchase p = owned.Find(o => o.productId == productId);
		owned.Remove(p);
		if (p != null) GoogleIABEventListener.curPurchase = p;
		GoogleIABEventListener.IABEvent = p != null ? IAB_EVENT.IAB_PURCHASE_SUCCESS : IAB_EVENT.IAB_PURCHASE_FAILED;
	}
}

public class GoogleIABEventListener
{
	public static IAB_EVENT IABEvent = IAB_EVENT.NONE;
	public static List<GooglePurchase> purchasesList = new List<GooglePurchase>();
	public static GooglePurchase curPurchase;
}

public class StoreKitEventListener
{
	public static IAP_EVENT IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
}

public class StoreKitBinding
{
	public static void purchaseProduct(string productId, int quantity) { StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_PURCHASE_FAILED; }
}
