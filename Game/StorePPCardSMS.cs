/*
 * Runs the SMS and prepaid-card payment panel. It fills the static labels, shows the player's
 * heart slots with a refill countdown, and turns item taps into SMS strings handed to JavaSMS.
 * EnableWindow redraws the hearts, then either asks the server for shop info behind a loading
 * overlay or uses the info StoreInterface already holds. Heart state lives in the shared
 * gPTBuffer.GameHeartInfo, and Update ticks it once per second only while UpdateGameHeartInfo has
 * set bCheckHeartTime.
 */
using UnityEngine;

public class StorePPCardSMS : MonoBehaviour {

	/// <summary>
	/// Set in Awake; a second instance replaces the first.
	/// </summary>
	public static StorePPCardSMS Instance;
	public UILabel ulSMSTitle;
	public UIButton[] ubSMSItem;
	public UILabel[] ulSMSUp;
	public UILabel[] ulSMSDown;
	public UISprite[] usSMSVnd;
	public UISprite[] usHeart;
	public UILabel ulHeartCount;
	public UILabel ulClose;
	public UILabel ulBtnPPCard;
	public UILabel ulBtnSmsHeart;
	public UILabel ulBtnSmsCoin;
	public UIButton ubBtnSmsHeart;
	public UIButton ubBtnSmsCoin;

	public UILabel ulTableOncash;
	public UILabel ulTableOncashVND;
	public UILabel ulTableOncashCASH;
	public UILabel ulTablePartner;
	public UILabel ulTablePartnerVND;
	public UILabel ulTablePartnerCASH;
	public UILabel ulSmsInfo;



	bool bFocusActive = false;
	
	void Awake() {
		Instance = this;
	}
	
	void Start() {
		SetUIText();
		
		// web, local
		if (gPTBuffer.isPlatformWeb()) {
			// On the web platform both SMS purchase buttons are disabled, and nothing here enables
			// them again.
			ubBtnSmsCoin.isEnabled = false;
			ubBtnSmsHeart.isEnabled = false;
		}
	}
	
	void SetUIText() {
		ulSMSTitle.text = LTEXTUI.get(LTEXTUIIDX.STORE_B_SMSPAY);
		ulClose.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CLOSE);
		ulBtnPPCard.text = LTEXTUI.get(LTEXTUIIDX.STORE_B_PPCARD);
		
		ulTableOncash.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_TY_ONCASH);
		ulTableOncashVND.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_FD_VND);
		ulTableOncashCASH.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_FD_CASH);
		ulTablePartner.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_TY_PARTNER);
		ulTablePartnerVND.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_FD_VND);
		ulTablePartnerCASH.text = LTEXTUI.get(LTEXTUIIDX.STORE_TB_FD_CASH);
		
		ulBtnSmsCoin.text = LTEXTUI.get(LTEXTUIIDX.STORE_B_BUY);
		ulBtnSmsHeart.text = LTEXTUI.get(LTEXTUIIDX.STORE_B_BUY);
		ulSmsInfo.text = LTEXTUI.get(LTEXTUIIDX.STORE_SMS_INFO);
	}
	
	void Update() {
		if (bCheckHeartTime) {
			UpdateCheckHeartTime();
		}
	}
	
	/// <summary>
	/// Set only by UpdateGameHeartInfo when hearts are below max and time remains; cleared on each
	/// redraw and when the window closes.
	/// </summary>
	bool bCheckHeartTime = false;
	
	float fCheckHeartTime = 0.0f;
	void UpdateCheckHeartTime() {
		// Subtracting 1 keeps the leftover fraction: frames of 0.7s and 0.7s give 1.4, one tick,
		// and 0.4 carried over. A frame longer than two seconds still yields only one tick.
		fCheckHeartTime += Time.deltaTime;
		if (fCheckHeartTime < 1.0f) {
			return ;
		}
		
		fCheckHeartTime -= 1.0f;

		int count = gPTBuffer.GameHeartInfo.iChargeTime;
		
		if (count > 0) {
			gPTBuffer.GameHeartInfo.iChargeTime = count - 1;
			UpdateGameHeartCreateTime();
		} else {
			// At zero a heart is earned, capped at iMaxGameCount. The countdown restarts only if
			// there is room for another heart, and UpdateGameHeartInfo then decides whether to
			// keep ticking.
			if (gPTBuffer.GameHeartInfo.iCurGameCount < gPTBuffer.GameHeartInfo.iMaxGameCount) {
				gPTBuffer.GameHeartInfo.iCurGameCount++;
			}
			
			if (gPTBuffer.GameHeartInfo.iCurGameCount < gPTBuffer.GameHeartInfo.iMaxGameCount) {
				gPTBuffer.GameHeartInfo.iChargeTime = gPTBuffer.GameHeartInfo.iChargeResetTime; // 초기화.
			}

			UpdateGameHeartInfo();
		}
	}

	/// <summary>
	/// Entity-decodes the template, replaces every 'U' with the login ID and drops the angle
	/// brackets. Example: "&amp;lt;U&amp;gt;" becomes "&lt;U&gt;", and then the login ID alone. A
	/// template of fewer than three characters is only decoded: its 'U' and brackets stay as they
	/// are.
	/// </summary>
	string SMSInsertID(string msg)
	{
		msg = msg.Replace("&lt;", "<");
		msg = msg.Replace("&gt;", ">");

		string ret = string.Empty;

		if (msg.Length >= 3)
		{
			for (int i = 0; i < msg.Length; i++)
			{
				if (msg[i] == 'U')
				{
					ret += gPTBuffer.szLoginID;
				}
				else if (msg[i] == '<' || msg[i] == '>')
				{
					continue;
				}
				else
				{
					ret += msg[i];
				}
			}
		}
		else
		{
			ret = msg;
		}

		return ret;
	}

	public void UpdateInfo() {
		R_INFO_SHOPINFO info = StoreInterface.INFO;
		if (info == null) {
			return ;
		}
		
		// Only logs how many SMS cash entries the shop info holds, and returns early while no info
		// has arrived.
		int count = info.lSMSONCASH.Count;
		Debug.Log("StorePPCardSMS:UpdateInfo, sms cash count=" +count);
		if (count > 3) count = 3;
	}

	void ResetInfo() {
	}
	
	
	public void EnableWindow(bool onOff) {
		gameObject.SetActive(onOff);
		bFocusActive = onOff;
		
		// Opening redraws the hearts first so the countdown restarts.
		if (onOff == true) {
			UpdateGameHeartInfo ();
			if (StoreInterface.INFO == null) {
				ResetInfo();
				PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
				StoreSocketProcess.Instance.PP_StoreInfo();
			} else {
				PANLoading.Instance.EnableWindow(false);
				UpdateInfo();
			}
		} else {
			// Closing stops the tick, so the shared iChargeTime is not decremented here until the
			// window reopens.
			bCheckHeartTime = false;
		}
	}
	
	public bool isFocus() {
		return bFocusActive;
	}
	
	
	// --------------------------
	public void RefreshCashGoldAndUserInfo() {
		StoreSocketProcess.Instance.PP_RefreshMiniUserInfo();
		StoreInterface.Instance.RefreshCashGold();
	}
	
	public void UpdateGameHeartInfo() {
		// Walks exactly five slots, so usHeart needs at least five entries. Filled slots show at
		// 80x76, empty slots below max shrink to 66x62 and are hidden, and slots past max are
		// hidden.
		for (int i = 0; i < 5; ++i) {
			if( i < gPTBuffer.GameHeartInfo.iCurGameCount && i < gPTBuffer.GameHeartInfo.iMaxGameCount ) {
				usHeart[i].spriteName = "heart";
				LogicHelper.SetXYtoLocalScale (usHeart[i].transform, 80f, 76f);
				usHeart[i].enabled = true;
			} 
			else if( i < gPTBuffer.GameHeartInfo.iMaxGameCount ) {
				LogicHelper.SetXYtoLocalScale (usHeart[i].transform, 66f, 62f);
				usHeart[i].enabled	= false;				
			}
			else {
				usHeart[i].enabled 	= false;
			}
		}
		
		bCheckHeartTime = false;
		
		if( gPTBuffer.GameHeartInfo.iCurGameCount == gPTBuffer.GameHeartInfo.iMaxGameCount ) {
			ulHeartCount.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART_MAX);
		}
		else if( gPTBuffer.GameHeartInfo.iCurGameCount > gPTBuffer.GameHeartInfo.iMaxGameCount ) {
			int addHeartCount = gPTBuffer.GameHeartInfo.iCurGameCount -  gPTBuffer.GameHeartInfo.iMaxGameCount;
			ulHeartCount.text = "+" + addHeartCount.ToString();
		}
		else {
			// With iChargeTime 0 the label reads 0:00 and nothing ticks.
			if( gPTBuffer.GameHeartInfo.iChargeTime > 0 ) {
				bCheckHeartTime = true;
				fCheckHeartTime = 0.0f;
			}
			UpdateGameHeartCreateTime();
		}
	}
	
	void UpdateGameHeartCreateTime() {
		// 125 seconds gives "2:05" and 600 gives "10:00".
		int leftMin 	= gPTBuffer.GameHeartInfo.iChargeTime / 60;
		int leftSec 	= gPTBuffer.GameHeartInfo.iChargeTime % 60;
		
		ulHeartCount.text = leftMin.ToString() + ":";
		if( leftSec < 10 ) {
			ulHeartCount.text += "0" + leftSec.ToString();
		} else {
			ulHeartCount.text += leftSec.ToString();
		}
	}
	
	
	//-----------------------------------------------
	void OnITEM0() {
		// Each slot handler refuses with a message box while SMS charging is closed.
		if (!gPTBuffer.bSmsChargeOpen)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
			return ;
		}
		
		
		R_INFO_SHOPINFO info = StoreInterface.Instance.GetInfo();
		if (info == null) {
			return ;
		}
		
		// Sends only if the list reaches this index. The text is "#D:" + number + "#B:" + filled
		// template; the outer replaces also decode entities in the number.
		if (info.lSMSONCASH.Count > 0) {
			string smsString = "#D:" + info.lSMSONCASH[0].szSMSNUM;
			smsString += "#B:" + SMSInsertID(info.lSMSONCASH[0].szSMSTEXT);
			smsString = smsString.Replace("&lt;", "<");
			smsString = smsString.Replace("&gt;", ">");

			
			JavaCallTest.Instance.JavaSMS(smsString);
		}
	}
	
	void OnITEM1() {
		if (!gPTBuffer.bSmsChargeOpen)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
			return ;
		}
		
		R_INFO_SHOPINFO info = StoreInterface.Instance.GetInfo();
		if (info == null) {
			return ;
		}
		
		// Same as OnITEM0, from index 1, so it needs at least two entries.
		if (info.lSMSONCASH.Count > 1) {
			string smsString = "#D:" + info.lSMSONCASH[1].szSMSNUM;
			smsString += "#B:" + SMSInsertID(info.lSMSONCASH[1].szSMSTEXT);
			smsString = smsString.Replace("&lt;", "<");
			smsString = smsString.Replace("&gt;", ">");
			
			JavaCallTest.Instance.JavaSMS(smsString);
		}
	}
	
	void OnITEM2() {
		if (!gPTBuffer.bSmsChargeOpen)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
			return ;
		}
		
		R_INFO_SHOPINFO info = StoreInterface.Instance.GetInfo();
		if (info == null) {
			return ;
		}
		
		// Index 2, so it needs at least three entries.
		if (info.lSMSONCASH.Count > 2) {
			string smsString = "#D:" + info.lSMSONCASH[2].szSMSNUM;
			smsString += "#B:" + SMSInsertID(info.lSMSONCASH[2].szSMSTEXT);
			smsString = smsString.Replace("&lt;", "<");
			smsString = smsString.Replace("&gt;", ">");
			
			JavaCallTest.Instance.JavaSMS(smsString);
		}
	}
	
	void OnSMSCOIN()
	{
		// Hands the whole SMS cash list to the popup with the coin type; OnSMSHEART differs only
		// in the type.
		PANEL_SmsPop.Instance.Set_Info(StoreInterface.INFO.lSMSONCASH, SHOP_ITEM.eCOIN);
	}
	
	void OnSMSHEART()
	{
		PANEL_SmsPop.Instance.Set_Info(StoreInterface.INFO.lSMSONCASH, SHOP_ITEM.eHEART);
	}
	
	void OnPPCard()
	{
		PANEL_PPCard.Instance.EnableWindow(true);
	}

}
