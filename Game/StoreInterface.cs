using UnityEngine;

/// <summary>
/// The store scene: the shop's items that the open mode buys (hearts, cash or coins), a row each
/// that buys it, from the shop info the server sends. Cash comes through the phone's billing
/// where it runs, else through text messages and prepaid cards. Also takes the result of a buy
/// with game money.
/// </summary>
public class StoreInterface : MonoBehaviour
{
	public static StoreInterface Instance;
	public static SHOP_ITEM StoreOpenMode = SHOP_ITEM.eCOIN;
	public static R_INFO_SHOPINFO INFO = null;

	public UIGrid ugItem;														/*!< 상품 목록 */

	ShopItemRecycler recycler = new ShopItemRecycler(15);

	void Awake()
	{
		Instance = this;
		INFO = null;
	}

	public R_INFO_SHOPINFO GetInfo() { return INFO; }

	/// <summary>The server's shop info: the items, and the money the player holds. The phone's
	/// billing starts with the cash items' codes.</summary>
	public void SetInfo(R_INFO_SHOPINFO info)
	{
		INFO = info;
		PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(info.nCOIN_H, info.nCOIN_L));
		if (StoreAppleIAP.Instance.isIABMode() && StoreAppleIAP.eIABStep == IAB_STEP.NONE)
		{
			StoreAppleIAP.Instance.GetIABProductIdList().Clear();
			foreach (stINFO_GAMEITEM item in info.lGAMEITEM)
				if ((SHOP_ITEM)item.nITEMTYPE == SHOP_ITEM.eCASH)
					StoreAppleIAP.Instance.GetIABProductIdList().Add(item.szCODE);
			StoreAppleIAP.eIABStep = IAB_STEP.IAB_INIT_WAIT;
			GoogleIAB.init(StoreAppleIAP.Instance.GetIABPublicKey());
		}
		ResetOpenMode();
	}

	/// <summary>Lists the items of StoreOpenMode.</summary>
	public void ResetOpenMode()
	{
		bool bCashByPhone = StoreOpenMode == SHOP_ITEM.eCASH && !StoreAppleIAP.Instance.isIAPMode() && !StoreAppleIAP.Instance.isIABMode();
		StorePPCardSMS.Instance.EnableWindow(bCashByPhone);

		recycler.ResetLink();
		recycler.ResetGridObjects();
		LogicHelper.DestroyChildren(ugItem.transform);
		if (INFO == null || bCashByPhone) return;

		int n = 0;
		foreach (stINFO_GAMEITEM item in INFO.lGAMEITEM)
		{
			if ((SHOP_ITEM)item.nITEMTYPE != StoreOpenMode) continue;
			LinkShopItemInfo link = recycler.nextFree;
			link.buyItem = (SHOP_ITEM)item.nITEMTYPE;
			link.buyMoney = gPTBuffer.__INT64(item.nITEMVALUE_H, item.nITEMVALUE_L);
			link.payItem = (SHOP_ITEM)item.nPAYTYPE;
			link.payMoney = gPTBuffer.__INT64(item.nPAYVALUE_H, item.nPAYVALUE_L);
			link.szCode = item.szCODE;
			link.linkObject = NGUITools.AddChild(ugItem.gameObject, null);
			link.linkObject.name = "ITEM_SHOP" + n.ToString("00");
			link.linkObject.AddComponent<StoreShopBuyItem>().SetInfos(link.buyItem, link.buyMoney, link.payItem, link.payMoney, link.szCode);
			link.bEnable = link.bShow = true;
			recycler.AddLink(link);
			recycler.SetGridObject(n++, link.linkObject);
		}
		ugItem.Reposition();
	}

	/// <summary>Asks the web for the cash the player holds; PANEL_LayerTop shows it.</summary>
	public void RefreshCashGold()
	{
		PANEL_LayerTop.Instance.RefreshOnCash();
	}

	/// <summary>A buy with game money ends: 100 bought, 101 to 106 the web's refusals.</summary>
	void Update()
	{
		if (!webShop.Instance.buygoldStart || !webShop.Instance.buygoldEnd) return;
		webShop.Instance.buygoldStart = webShop.Instance.buygoldEnd = false;
		PANLoading.Instance.EnableWindow(false);

		int nResult = webShop.Instance.buyOK == 1 ? webShop.Instance.buyResult : -1;
		if (nResult == 100)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYSUCCESS));
			StorePPCardSMS.Instance.RefreshCashGoldAndUserInfo();
		}
		else if (nResult >= 101 && nResult <= 106)
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYRESULT_101 + (nResult - 101)));
		else
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYRESULT_DEFAULT));
	}
}
