using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The friends scene's side of the socket: links again to the game server (the bottom bar drops
/// the link on the way here), then serves the friends, block and message tabs, the friend search,
/// messages and blocks, and hands each reply to its list or popup.
/// </summary>
public class FriendsSocketProcess : MonoBehaviour
{
	public static FriendsSocketProcess Instance;

	public UIGrid ugMessage;													/*!< 쪽지 목록 */

	List<stINFO_MESSAGE> lMessage = new List<stINFO_MESSAGE>();
	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		if (!gPTBuffer.Reconnect()) return;
		FriendsCatalogOfFriends.Instance.EnableFocus(true);
		PP_MsgListReq(1);
	}

	void Update()
	{
		while (GameSocket.GetPacket(iData, bBuffer))
		{
			switch ((IK)iData[0])
			{
			case IK.R_INFO_FRIENDLISTREQ:
				FriendsCatalogOfFriends.Instance.AddInfos(new R_INFO_FRIENDLISTREQ(bBuffer), FriendsCatalogOfFriends.Instance.isFocus());
				break;
			case IK.R_INFO_FRIENDLISTADD:
				FriendsCatalogOfFriends.Instance.AddInfo(new R_INFO_FRIENDLISTADD(bBuffer).stFRIEND, FriendsCatalogOfFriends.Instance.isFocus());
				break;
			case IK.R_INFO_BLOCKLISTREQ:
				FriendsCatalogOfBlock.Instance.AddInfos(new R_INFO_BLOCKLISTREQ(bBuffer), FriendsCatalogOfBlock.Instance.isFocus());
				break;
			case IK.R_INFO_BLOCKFRIEND:
				PP_BlockFriendResult(new R_INFO_BLOCKFRIEND(bBuffer));
				break;
			case IK.R_INFO_FINDFRIEND:
				R_INFO_FINDFRIEND pFind = new R_INFO_FINDFRIEND(bBuffer);
				PANEL_FindFriend.Instance.UpdateInfos(pFind);
				if (pFind.lRESULTPROFILE.Count == 0) PANMsgBox.Instance.MessageBox(string.Empty, pFind.szRESULTMSG);
				break;
			case IK.R_INFO_SENDMESSAGE:
				R_INFO_SENDMESSAGE pSend = new R_INFO_SENDMESSAGE(bBuffer);
				if (PANEL_MessageReply.Instance.isEnable()) PANEL_MessageReply.Instance.EnableWindow(false);
				if (PANEL_MessageView.Instance.isEnable()) PANEL_MessageView.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(pSend.szTONICK, pSend.szRESULTMSG);
				break;
			case IK.R_INFO_MSGLISTREQ:
				R_INFO_MSGLISTREQ pList = new R_INFO_MSGLISTREQ(bBuffer);
				lMessage = pList.lMESSAGELIST;
				PANEL_LayerBottom.Instance.SetMessageCountOfFriends(pList.nMSGCNT);
				ShowMessages();
				break;
			case IK.R_INFO_DELMESSAGE:
				R_INFO_DELMESSAGE pDel = new R_INFO_DELMESSAGE(bBuffer);
				lMessage.RemoveAll(m => m.nHMSGIDX == pDel.nHMSGIDX && m.nLMSGIDX == pDel.nLMSGIDX);
				PANEL_LayerBottom.Instance.SetMessageCountOfFriends(lMessage.Count);
				ShowMessages();
				break;
			case IK.R_INFO_USERINFOREQ:
				stINFO_PROFILEINFO pUser = new R_INFO_USERINFOREQ(bBuffer).stUSERINFO.stPROFILE;
				PANMsgBox.Instance.MessageBox(pUser.szNICK, "Lv. " + pUser.nLEVEL + "\n" + pUser.szSTATUSMSG);
				break;
			case IK.R_INFO_MYPAGEREQ:
				MyInfoSocketProcess.OnMyPage(bBuffer);
				break;
			case IK.R_INFO_REQERR:
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_REQERR(bBuffer).szERRMSG);
				break;
			}
		}
	}

	/// <summary>A block that took moves the player from the friends tab to the block tab; a lifted
	/// one leaves the block tab.</summary>
	void PP_BlockFriendResult(R_INFO_BLOCKFRIEND pInfo)
	{
		if (pInfo.szRESULTMSG.Length > 0) PANMsgBox.Instance.MessageBox(string.Empty, pInfo.szRESULTMSG);
		if (pInfo.nISSUCCESS != 1) return;
		if (pInfo.nBLOCKTYPE == GAME_STATE.BLOCKUSERADD)
		{
			FriendsCatalogOfFriends.Instance.DeleteItem(pInfo.stBLOCKFRIEND.stPROFILE.szID);
			FriendsCatalogOfBlock.Instance.AddInfo(pInfo.stBLOCKFRIEND, FriendsCatalogOfBlock.Instance.isFocus());
			if (PANEL_MessageView.Instance.isEnable()) PANEL_MessageView.Instance.EnableWindow(false);
		}
		else
		{
			FriendsCatalogOfBlock.Instance.DeleteItem(pInfo.stBLOCKFRIEND.nHIDX, pInfo.stBLOCKFRIEND.nLIDX);
		}
	}

	void ShowMessages()
	{
		LogicHelper.DestroyChildren(ugMessage.transform);
		for (int i = 0; i < lMessage.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(ugMessage.gameObject, null);
			obj.name = "ITEM_MSG" + i.ToString("000");
			obj.AddComponent<UILabel>().text = lMessage[i].szDATE + " " + lMessage[i].stFROMPROFILE.szNICK + ": " + lMessage[i].szMSG;
			UIButtonMessage ubMsg = obj.AddComponent<UIButtonMessage>();
			ubMsg.target = gameObject;
			ubMsg.functionName = "OnREADMESSAGE";
		}
		if (lMessage.Count == 0) NGUITools.AddChild(ugMessage.gameObject, null).AddComponent<UILabel>().text = LTEXTUI.get(LTEXTUIIDX.FRIENDS_NO_MSG);
		ugMessage.Reposition();
	}

	void OnREADMESSAGE(GameObject obj)
	{
		PANEL_MessageView.Instance.EnableWindow(true);
		PANEL_MessageView.Instance.SetEnviroment(lMessage[int.Parse(obj.name.Substring(8))]);
	}

	// 탭 버튼
	void OnTABFRIENDS()
	{
		FriendsCatalogOfBlock.Instance.EnableFocus(false);
		FriendsCatalogOfFriends.Instance.EnableFocus(true);
	}

	void OnTABBLOCK()
	{
		FriendsCatalogOfFriends.Instance.EnableFocus(false);
		FriendsCatalogOfBlock.Instance.EnableFocus(true);
	}

	void OnTABMESSAGE()
	{
		PP_MsgListReq(1);
	}

	void OnFINDFRIEND()
	{
		PANEL_FindFriend.Instance.EnableWindow(true);
	}

	public void PP_FriendListReq()
	{
		S_INFO_FRIENDLISTREQ req = new S_INFO_FRIENDLISTREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.send();
	}

	public void PP_BlockListReq()
	{
		S_INFO_BLOCKLISTREQ req = new S_INFO_BLOCKLISTREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.send();
	}

	public void PP_MsgListReq(int nPage)
	{
		S_INFO_MSGLISTREQ req = new S_INFO_MSGLISTREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nREQPAGE = nPage;
		req.send();
	}

	public void PP_FindFriend(string szNick)
	{
		S_INFO_FINDFRIEND req = new S_INFO_FINDFRIEND();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szSEARCHNICK = szNick;
		req.send();
	}

	public void PP_UserInfoReq(string szReqID)
	{
		S_INFO_USERINFOREQ req = new S_INFO_USERINFOREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szREQID = szReqID;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>Type 0 is a message, 1 a friend request; the indexes name the message answered.</summary>
	public void PP_SendMessage(string szToID, string szToNick, int nMsgType, string szMsg, int nHMsgIdx, int nLMsgIdx)
	{
		MyInfoSocketProcess.SendMessage(szToID, szToNick, nMsgType, szMsg, nHMsgIdx, nLMsgIdx);
	}

	public void PP_BlockFriend(int nIsFriend, stINFO_LISTPROFILE profile, stINFO_FRIENDTYPE friendType, int nHIdx, int nLIdx, int nBlockType)
	{
		S_INFO_BLOCKFRIEND req = new S_INFO_BLOCKFRIEND();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nISFRIEND = nIsFriend;
		req.stBLOCKFRIEND.stPROFILE = profile;
		req.stBLOCKFRIEND.stFRIENDTYPE = friendType;
		req.stBLOCKFRIEND.nHIDX = nHIdx;
		req.stBLOCKFRIEND.nLIDX = nLIdx;
		req.nBLOCKTYPE = nBlockType;
		req.send();
	}

	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.MyPageReq();
	}
}
