using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The store's side of the socket: links again to the game server (the home drops the link on
/// the way here), asks for the shop info and the player's hearts and coins, buys by packet,
/// saves purchase transactions and asks which Google orders the server has not taken yet.
/// </summary>
public class StoreSocketProcess : MonoBehaviour
{
	public static StoreSocketProcess Instance;

	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		if (!gPTBuffer.Reconnect()) return;
		if (StoreInterface.INFO == null) PP_StoreInfo();
		PP_RefreshMiniUserInfo();
	}

	void Update()
	{
		while (GameSocket.GetPacket(iData, bBuffer))
		{
			switch ((IK)iData[0])
			{
			case IK.R_INFO_SHOPINFO:
				PANLoading.Instance.EnableWindow(false);
				StoreInterface.Instance.SetInfo(new R_INFO_SHOPINFO(bBuffer));
				if (StorePPCardSMS.Instance.isFocus()) StorePPCardSMS.Instance.UpdateInfo();
				break;
			case IK.R_INFO_REFRESHMINIUSERINFO:
				R_INFO_REFRESHMINIUSERINFO pInfo = new R_INFO_REFRESHMINIUSERINFO(bBuffer);
				gPTBuffer.GameHeartInfo.Set(pInfo.nMAXGAMECNT, pInfo.nCURGAMECNT, pInfo.nCHARGETIME);
				PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(pInfo.stUSERINFO.nCOIN_H, pInfo.stUSERINFO.nCOIN_L));
				PANEL_LayerTop.Instance.SetCash(gPTBuffer.__INT64(pInfo.stUSERINFO.nGAMEMONEY_H, pInfo.stUSERINFO.nGAMEMONEY_L));
				if (StorePPCardSMS.Instance.isFocus()) StorePPCardSMS.Instance.UpdateGameHeartInfo();
				break;
			case IK.R_INFO_ITEMBUYREQ_R:
				PANLoading.Instance.EnableWindow(false);
				R_INFO_ITEMBUYREQ_R pBuy = new R_INFO_ITEMBUYREQ_R(bBuffer);
				PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(pBuy.nCOIN_H, pBuy.nCOIN_L));
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.STORE_MSG_BUYSUCCESS));
				PP_RefreshMiniUserInfo();
				break;
			case IK.R_INFO_MYPAGEREQ:
				MyInfoSocketProcess.OnMyPage(bBuffer);
				break;
			case IK.R_INFO_REQERR:
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_REQERR(bBuffer).szERRMSG);
				break;
			case IK.R_INFO_IABPENDINGCHECK:
				PP_IABPendingResult(new R_INFO_IABPENDINGCHECK(bBuffer));
				break;
			}
		}
	}

	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.MyPageReq();
	}

	public void PP_StoreInfo()
	{
		S_INFO_SHOPINFO req = new S_INFO_SHOPINFO();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	public void PP_RefreshMiniUserInfo()
	{
		S_INFO_REFRESHMINIUSERINFO req = new S_INFO_REFRESHMINIUSERINFO();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szNICK = gPTBuffer.stMyInfo.szName ?? string.Empty;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>Buys an item with game money by packet; the item code is the shop's number.</summary>
	public void PP_ItemBuy(string szCode)
	{
		S_INFO_ITEMBUYREQ_R req = new S_INFO_ITEMBUYREQ_R();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.nITEMCODE = int.Parse(szCode);
		req.send();
	}

	public void PP_SaveTransaction(int nType, string szId)
	{
		S_INFO_SAVETRANSACTION req = new S_INFO_SAVETRANSACTION();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nTYPE = nType;
		req.szTRANSACTIONID = szId;
		req.send();
	}

	/// <summary>Sends the orders that Google billing holds and the server has not confirmed.</summary>
	public void PP_IABPendingCheck()
	{
		S_INFO_IABPENDINGCHECK req = new S_INFO_IABPENDINGCHECK();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.lORDERID.AddRange(StoreAppleIAP.Instance.lIABPendingOrderid);
		req.send();
	}

	/// <summary>The server names the orders still waiting for its confirm; the others it has
	/// taken already, so they are only used up (consumed) on the phone.</summary>
	void PP_IABPendingResult(R_INFO_IABPENDINGCHECK pInfo)
	{
		List<GooglePurchase> purchases = GoogleIABEventListener.purchasesList;
		for (int i = purchases.Count - 1; i >= 0; --i)
		{
			string[] vals = purchases[i].orderId.Split('.');
			string szOrder = vals.Length > 1 ? vals[1] : purchases[i].orderId;
			if (pInfo.lPENDINGORDERID.Exists(p => p.szVALUE == szOrder)) continue;
			StoreAppleIAP.Instance.lNeedConsumePurchase.Add(purchases[i]);
			purchases.RemoveAt(i);
		}
		StoreAppleIAP.eIABStep = IAB_STEP.IAB_PENDING_BILLING_CONSUME_REQ;
	}
}
