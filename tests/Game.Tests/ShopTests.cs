using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>Logs in and opens the store from the home's top bar in the given mode, as in a
	/// fresh program; the web stand-in puts every IP in the country given.</summary>
	static Play OpenStore(string id, string pwd, string country, string mode)
	{
		gPTBuffer.countryCode = string.Empty;
		typeof(PANEL_LayerTop).GetField("bRefreshOnCash", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		StoreAppleIAP.eIABStep = IAB_STEP.NONE;
		GoogleIAB.paid = false;
		var play = new Play(web => web.country = country);
		play.LogIn(id, pwd);
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome" && gPTBuffer.countryCode.Length > 0));
		play.Act("click PANEL_LayerTop " + mode);
		Assert.True(play.Until(() => Application.loadedLevelName == "SCStore" && StoreInterface.INFO != null));
		return play;
	}

	static void Buy(Play play, int row)
	{
		play.Act("click StoreInterface/ugItem/ITEM_SHOP" + row.ToString("00") + " OnBtnBuy");
		play.Act("click PANConfirm OnOK");
	}

	[Fact]
	public void HomeMarketBuysCoinsWithGameMoneyOnTheWeb()
	{
		var play = OpenStore("player1", "pass1", "VN", "OnBuyCoin");
		Assert.True(play.Until(() => gPTBuffer.myCashMoney == 150000));
		Buy(play, 0);
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYSUCCESS))));
		Assert.True(play.Until(() => PANEL_LayerTop.Instance.ulCoin.text == "1,000" && PANEL_LayerTop.Instance.ulCash.text == "140,000"));
	}

	[Fact]
	public void TooLittleGameMoneyIsToldBeforeAnyBuy()
	{
		var play = OpenStore("player2", "pass2", "VN", "OnBuyCoin");
		Assert.True(play.Until(() => gPTBuffer.myCashMoney == 2500));
		play.Act("click StoreInterface/ugItem/ITEM_SHOP00 OnBtnBuy");
		Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.STORE_ERR_NOTENOUGHONCASH)));
		Assert.False(PANConfirm.Instance.gameObject.activeSelf);
		Assert.Equal(2500, play.web.accounts.Find("player2").money);
	}

	[Fact]
	public void HomeMarketCashComesByTextMessageOrPrepaidCard()
	{
		var play = OpenStore("player1", "pass1", "VN", "OnBuyCash");
		Assert.True(StorePPCardSMS.Instance.isFocus());
		Assert.Empty(StoreInterface.Instance.ugItem.GetComponentsInChildren<StoreShopBuyItem>());

		JavaCallTest.Instance.sent.Clear();
		play.Act("click StorePPCardSMS OnSMSHEART");
		play.Act("click PANEL_SmsPop/ugItem/ITEM_SMS0 OnItem");
		Assert.Equal("sms #D:8000#B:HEART player1", JavaCallTest.Instance.sent.Single());

		play.Act("click StorePPCardSMS OnPPCard");
		play.Act("type PANEL_PPCard/uiSerial 12a45");
		play.Act("type PANEL_PPCard/uiCode 999");
		play.Act("click PANEL_PPCard OnOK");
		Assert.True(Play.MessageShows(LTEXTUI.get(LTEXTUIIDX.PPCARD_RESULT_ERR_1)));
		Assert.False(PANLoading.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void AbroadCashThroughGoogleBillingIsRefusedUnpaidAndCoinsGoByPacket()
	{
		var play = OpenStore("player1", "pass1", "US", "OnBuyCash");
		Assert.True(play.Until(() => StoreAppleIAP.eIABStep == IAB_STEP.NONE && GoogleIABEventListener.IABEvent == IAB_EVENT.NONE));
		Assert.Equal("$0.99", StoreInterface.Instance.ugItem.GetComponentInChildren<StoreShopBuyItem>().ulPayItem.text);
		Buy(play, 0);
		Assert.True(play.Until(() => PANEL_BuyProgress.Instance.ulMsg.text.EndsWith(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_PURCHASE))));
		Assert.Equal(150000, play.web.accounts.Find("player1").money);

		play.Act("click PANEL_LayerTop OnBuyCoin");
		Buy(play, 1);
		Assert.True(play.Until(() => PANEL_LayerTop.Instance.ulCoin.text == "12,000"));
		Assert.Equal(50000, play.web.accounts.Find("player1").money);
		Buy(play, 1);
		Assert.True(play.Until(() => Play.MessageShows("Not enough game money")));
	}

	[Fact]
	public void PaidGooglePurchaseGoesToTheReceiptConfirm()
	{
		var play = OpenStore("player2", "pass2", "US", "OnBuyCash");
		Assert.True(play.Until(() => StoreAppleIAP.eIABStep == IAB_STEP.NONE && GoogleIABEventListener.IABEvent == IAB_EVENT.NONE));
		GoogleIAB.paid = true;
		JavaCallTest.Instance.sent.Clear();
		Buy(play, 0);
		Assert.True(play.Until(() => StoreAppleIAP.eIABStep == IAB_STEP.EVTANIA_RECEIPT_VALID_WAIT));
		Assert.Contains(JavaCallTest.Instance.sent, s => s.StartsWith("open web ") && s.Contains("REQ_IAB_CONFIRM?orderId=GPA.") && s.Contains("productid=31&"));
		GoogleIAB.consumeProduct("31");
	}
}
