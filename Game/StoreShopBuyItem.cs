/*
 * Drives one shop offer row. SetInfos stores what is bought and what it costs, then draws both
 * icons and amounts, and OnBtnBuy starts the purchase flow chosen by the store's open mode. In IAP
 * or IAB mode a row with no pay item shows its price in dollars. Coin and heart purchases go
 * either through a server packet carrying the item code, or through a local confirm dialog after a
 * balance check.
 */
using UnityEngine;

public class StoreShopBuyItem : MonoBehaviour {
	

	public UISprite usBuyItem;
	public UILabel ulBuyItem;
	
	public UISprite usPayItem;
	public UILabel ulPayItem;
	
	public UILabel ulBtnBuy;

	

	public SHOP_ITEM buyItem = SHOP_ITEM.eNONE;
	public long buyMoney = 0;
	
	public SHOP_ITEM payItem = SHOP_ITEM.eNONE;
	public long payMoney = 0;

	public string szItemCode = string.Empty;

	void Start () {
		SetUIText();
	}
	
	void SetUIText() {
		ulBtnBuy.text = LTEXTUI.get(LTEXTUIIDX.STORE_B_BUY);
	}



	public void SetInfos(SHOP_ITEM eItem, long buyM, SHOP_ITEM pItem, long payM, string szcode) {
		buyItem = eItem;
		buyMoney = buyM;
		payItem = pItem;
		payMoney = payM;
		szItemCode = szcode;

		// Heart, cash and coin each have a sprite; any other non-none type is still shown but
		// keeps its previous sprite name.
		if (eItem != SHOP_ITEM.eNONE) {
			usBuyItem.enabled = true;

			if (eItem == SHOP_ITEM.eHEART) {
				usBuyItem.spriteName = "heart";
			} 
			else if (eItem == SHOP_ITEM.eCASH) {
				usBuyItem.spriteName = "i_cash";
			} 
			else if (eItem == SHOP_ITEM.eCOIN) {
				usBuyItem.spriteName = "i_gold";
			}

			usBuyItem.MakePixelPerfect ();
		}
		else {
			usBuyItem.enabled = false;
		}
		ulBuyItem.text = "x " + gPTBuffer.GetMoneyString(buyM);

		if (pItem != SHOP_ITEM.eNONE) {
			usPayItem.enabled = true;

			if (pItem == SHOP_ITEM.eHEART) {
				usPayItem.spriteName = "heart";
			} 
			else if (pItem == SHOP_ITEM.eCASH) {
				usPayItem.spriteName = "i_cash";
			} 
			else if (pItem == SHOP_ITEM.eCOIN) {
				usPayItem.spriteName = "i_gold";
			}

			usPayItem.MakePixelPerfect ();
		}
		else {
			usPayItem.enabled = false;
		}


		// ios, iab cash
		if (StoreAppleIAP.Instance.isIAPMode() || StoreAppleIAP.Instance.isIABMode()) {
			// Here a missing pay item means a store price in cents: 499 shows as "$4.99", and the
			// return skips the money formatting.
			if (pItem == SHOP_ITEM.eNONE) {
				float fusd = payM / 100.0f;
				ulPayItem.text = "$" + fusd.ToString();

				return ;
			}
		}

		ulPayItem.text = gPTBuffer.GetMoneyString(payM);
	}


	void OnBtnBuy() {

		// The flow follows StoreInterface.StoreOpenMode, not this row's buyItem. IAP and IAB are
		// checked separately, so both calls run if both modes report true.
		if (StoreInterface.StoreOpenMode == SHOP_ITEM.eCASH) {		// 구매아이템이 캐쉬
			if (StoreAppleIAP.Instance.isIAPMode()) {
				StoreAppleIAP.Instance.OnBuyCashIAP(gameObject);
			}

			if (StoreAppleIAP.Instance.isIABMode()) {
				StoreAppleIAP.Instance.OnBuyCashIAB(gameObject);
			}
		}
		else if (StoreInterface.StoreOpenMode == SHOP_ITEM.eCOIN) {		// 코인
			// Mobile players outside NATIONAL_CODE buy by packet keyed on szItemCode, with no
			// local balance check. Everyone else needs at least payMoney cash, or gets a message
			// box that names OnBuyCash on the top-layer object.
			if (gPTBuffer.isPlatformMobile() == true && gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) == false)
			{
				PANConfirm.Instance.SetBuyingbyPacket(szItemCode, "Coin", buyMoney, payMoney);
				PANConfirm.Instance.EnableWindow(true);
			}
			else {
				if (payMoney > gPTBuffer.myCashMoney) {
					PANMsgBox.Instance.MessageBox(string.Empty,
					                              LTEXTMSG.get(LTEXTMSGIDX.STORE_ERR_NOTENOUGHONCASH), 
					                              PANEL_LayerTop.Instance.gameObject,
					                              "OnBuyCash");
					return ;
				
				}

				PANConfirm.Instance.SetBuying(gameObject, false, false, "Coin");
				PANConfirm.Instance.EnableWindow(true);
			}
		}
		else if (StoreInterface.StoreOpenMode == SHOP_ITEM.eHEART) {		// 하트
			// Same split as for coins, labelled with the localized heart name.
			if (gPTBuffer.isPlatformMobile() == true && gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) == false)
			{
				PANConfirm.Instance.SetBuyingbyPacket(szItemCode, LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART), buyMoney, payMoney);
				PANConfirm.Instance.EnableWindow(true);
			}
			else {
				if (payMoney > gPTBuffer.myCashMoney) {
					PANMsgBox.Instance.MessageBox(string.Empty,
					                              LTEXTMSG.get(LTEXTMSGIDX.STORE_ERR_NOTENOUGHONCASH), 
					                              PANEL_LayerTop.Instance.gameObject, "OnBuyCash");
					return ;
				}
				
				PANConfirm.Instance.SetBuying(gameObject, false, false, LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART));
				PANConfirm.Instance.EnableWindow(true);
			}
		}
	}
}
