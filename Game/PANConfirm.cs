using UnityEngine;

/// <summary>
/// Asks before a purchase ("Coin x 1,000 ... buy?"). OK buys it: through the phone's billing
/// (Apple or Google) for cash, by packet for game items abroad, else on the web with game money.
/// </summary>
public class PANConfirm : MonoBehaviour
{
	public static PANConfirm Instance;

	public UILabel ulMsg;

	bool bIAP, bIAB, bPacket;
	string szItemCode = string.Empty;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	/// <summary>The item of a shop row (StoreShopBuyItem), bought with billing or on the web.</summary>
	public void SetBuying(GameObject obj, bool iap, bool iab, string szName)
	{
		StoreShopBuyItem item = obj.GetComponent<StoreShopBuyItem>();
		Set(item.szItemCode, szName, item.buyMoney);
		bIAP = iap;
		bIAB = iab;
	}

	public void SetBuyingbyPacket(string szCode, string szName, long buyMoney, long payMoney)
	{
		Set(szCode, szName, buyMoney);
		bPacket = true;
	}

	void Set(string szCode, string szName, long buyMoney)
	{
		szItemCode = szCode;
		bIAP = bIAB = bPacket = false;
		ulMsg.text = szName + " x " + gPTBuffer.GetMoneyString(buyMoney) + " " + LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYCONFIRM);
	}

	public void EnableWindow(bool onOff)
	{
		gameObject.SetActive(onOff);
	}

	void OnOK()
	{
		EnableWindow(false);
		if (bIAB)
		{
			PANEL_BuyProgress.Instance.Show();
			StoreAppleIAP.eIABStep = IAB_STEP.IAB_PURCHASE_RESULT_WAIT;
			GoogleIAB.purchaseProduct(szItemCode);
		}
		else if (bIAP)
		{
			PANEL_BuyProgress.Instance.Show();
			StoreAppleIAP.eIAPStep = IAP_STEP.IAP_PURCHASE_RESULT_WAIT;
			StoreKitBinding.purchaseProduct(szItemCode, 1);
		}
		else
		{
			PANLoading.Instance.EnableShow(LOADING_TYPE.ONLY_CIRCLE, true);
			if (bPacket) StoreSocketProcess.Instance.PP_ItemBuy(szItemCode);
			else webShop.Instance.Buy_Gold(szItemCode);
		}
	}

	void OnCancel()
	{
		EnableWindow(false);
	}
}
