using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The main home's side of the socket: the lobby part asks for the channel list of the player's level, checks
/// into the chosen channel, keeps its stake table (R_ANTE) and room list, and opens the
/// make-room dialog of each game with them. A made room comes back and joins the list. It also
/// links again when the bar dropped the link, shows an invitation into a room and the seat it gives,
/// shows the friends' ranking with the gift box, sends hearts and takes gifts, reports activity, starts the block game from the item picker, and
/// leaves for my info.
/// </summary>
public class MainHomeSocketProcess : MonoBehaviour
{
	public static MainHomeSocketProcess Instance;

	public UIGrid ugChannel;													/*!< 채널 목록 */
	public UIGrid ugRoom;														/*!< 방 목록 */
	public UIGrid ugRanking;													/*!< 친구 랭킹 */
	public GameObject pfRANKING;

	stMAKEROOM _stMakeRoom = new stMAKEROOM();
	List<stGAMEROOMINFO> _lRoom = new List<stGAMEROOMINFO>();
	MainHomeRankingInfoItem _heartRow;
	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		if (GamePlayMgr.RESULT != null) ShowGameResult();
		if (!gPTBuffer.Reconnect()) return;
		PP_ActivityCheck();
		ShowRanking();
		S_LOBBYCHANNELLISTINFO req = new S_LOBBYCHANNELLISTINFO();
		req.nCHLVL = gPTBuffer.stMyInfo.nChLevel;
		req.send();
	}

	void Update()
	{
		while (GameSocket.GetPacket(iData, bBuffer))
		{
			switch ((PK)iData[0])
			{
			case PK.R_LOBBYCHANNELLISTINFO:	PP_ChannelList(new R_LOBBYCHANNELLISTINFO(bBuffer));			break;
			case PK.R_CHECKINCHANNEL:		PP_CheckInChannel(new R_CHECKINCHANNEL(bBuffer));				break;
			case PK.R_ANTE:					PP_Ante();														break;
			case PK.R_LOBBYROOMLIST:		_lRoom = new R_LOBBYROOMLIST(ref bBuffer).lROOMS; ShowRooms();	break;
			case PK.R_GAMEROOMCREATE:
				PANLoading.Instance.EnableWindow(false);
				_lRoom.Add(new R_GAMEROOMCREATE(bBuffer).stROOM);
				ShowRooms();
				break;
			case PK.R_GAMEROOMONEINSERT:	_lRoom.Add(new R_GAMEROOMONEINSERT(bBuffer).stROOM); ShowRooms();	break;
			case (PK)IK.R_INFO_PLAYITEMREQ:
				MainHomeSelectItem.INFO = new R_INFO_PLAYITEMREQ(bBuffer);
				MainHomeSelectItem.Instance.UpdateItems();
				break;
			case (PK)IK.R_INFO_GAMESTARTREQ:
				R_INFO_GAMESTARTREQ pStart = new R_INFO_GAMESTARTREQ(bBuffer);
				PANLoading.Instance.EnableWindow(false);
				PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(pStart.nCOIN_H, pStart.nCOIN_L));
				gPTBuffer.GameHeartInfo.iCurGameCount = pStart.nCURGAMECNT;
				GamePlayMgr.START = pStart;
				Application.LoadLevel(gPTBuffer.GameSceneName);
				break;
			case (PK)IK.R_INFO_REQERR:
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_REQERR(bBuffer).szERRMSG);
				break;
			case (PK)IK.R_INFO_MYPAGEREQ:	MyInfoSocketProcess.OnMyPage(bBuffer);									break;
			case (PK)IK.R_INFO_SENDMESSAGE:	PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_SENDMESSAGE(bBuffer).szRESULTMSG);	break;
			case (PK)IK.R_INFO_SENDGIFTREQ:	PP_SendGift(new R_INFO_SENDGIFTREQ(bBuffer));							break;
			case (PK)IK.R_INFO_GIFTBOXRECREQ:	PP_TakeGift(new R_INFO_GIFTBOXRECREQ(bBuffer));						break;
			case PK.R_GAMEROOMINVITE:		PANInviteMsg.Instance.EnableShow(Invite(new R_GAMEROOMINVITE(bBuffer)));	break;
			case PK.R_INTOSESSIONROOMOK:
				PANLoading.Instance.EnableWindow(false);
				R_INTOSESSIONROOMOK pInto = new R_INTOSESSIONROOMOK(bBuffer);
				stGAMEROOMINFO joined = _lRoom.Find(r => r.nNO == pInto.nNO);
				if (joined != null) { joined.nCURCNT = pInto.nCURCNT; ShowRooms(); }
				break;
			case PK.R_INTOSESSIONROOMERROR:
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INTOSESSIONROOMERROR(bBuffer).szERRMSG);
				break;
			case PK.R_GAMEROOMCREATEERROR:
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, new R_GAMEROOMCREATEERROR(bBuffer).szERRMSG);
				break;
			}
		}
	}

	/// <summary>The inviter and the room as the invitation popup shows them.</summary>
	static stINVITEMSG Invite(R_GAMEROOMINVITE p)
	{
		stINVITEMSG st = new stINVITEMSG();
		st.szID = p.szID; st.nSEX = p.nSEX; st.stLV = p.stLV; st.stPHOTO = p.stPHOTO;
		st.nGAME = p.nGAME; st.nWIN = p.nWIN; st.nLOSE = p.nLOSE; st.nHPOINT = p.nHPOINT; st.nLPOINT = p.nLPOINT;
		st.nNO = p.nROOMNO; st.szPWD = p.szPWD; st.nHIPANMONEY = p.nPANMONEY_H; st.nLOPANMONEY = p.nPANMONEY_L;
		st.nRULE1 = p.nRULE1; st.nRULE2 = p.nRULE2; st.nRULE3 = p.nRULE3; st.nRULE4 = p.nRULE4; st.nRULE5 = p.nRULE5;
		return st;
	}

	/// <summary>The coins and level that the last game left, on the top bar.</summary>
	void ShowGameResult()
	{
		stINFO_CASUALLEVEL lv = GamePlayMgr.RESULT.stMYLEVEL;
		long nStart = gPTBuffer.__INT64(lv.nCURLVSTARTPOINT_H, lv.nCURLVSTARTPOINT_L), nNext = gPTBuffer.__INT64(lv.nNEXTLVPOINT_H, lv.nNEXTLVPOINT_L);
		PANEL_LayerTop.Instance.SetCoin(gPTBuffer.__INT64(GamePlayMgr.RESULT.nCOIN_H, GamePlayMgr.RESULT.nCOIN_L));
		PANEL_LayerTop.Instance.SetLevel(lv.nCURLEVEL, nNext > nStart ? (int)((gPTBuffer.__INT64(lv.nCURLVPOINT_H, lv.nCURLVPOINT_L) - nStart) * 100 / (nNext - nStart)) : 1);
		GamePlayMgr.RESULT = null;
	}

	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.MyPageReq();
	}

	/// <summary>Tells the server that the player is active, on which device, under which login.</summary>
	void PP_ActivityCheck()
	{
		S_INFO_ACTIVITYCHECK req = new S_INFO_ACTIVITYCHECK();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.szPROVIDEID = gPTBuffer.szLoginID;
		req.nDEVICETYPE = (int)Application.platform;
		req.send();
	}

	// 게임 선택: 아이템을 고르고 시작한다
	void OnGAMESELECT()
	{
		MainHomeSelectItem.Instance.EnableWindow(true);
	}

	/// <summary>Starts a game with the items in the picker's slots.</summary>
	void OnGAMESTART()
	{
		S_INFO_GAMESTARTREQ req = new S_INFO_GAMESTARTREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		for (int i = 0; i < 3; i++)
		{
			stINFO_PLAYITEM item = MainHomeSelectItem.Instance.GetSlotItemInfo(i);
			if (item != null) req.lEQUIPITEM.Add(new stINFO_EQUIPPLAYITEM { szCODE = item.szCODE });
		}
		req.nDEVICETYPE = (int)Application.platform;
		req.send();
		PANLoading.Instance.EnableWindow(true);
	}

	public void PP_PlayItemReq()
	{
		S_INFO_PLAYITEMREQ req = new S_INFO_PLAYITEMREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	public void PP_SendMessage(string szToID, string szToNick, int nMsgType, string szMsg, int nHMsgIdx, int nLMsgIdx)
	{
		MyInfoSocketProcess.SendMessage(szToID, szToNick, nMsgType, szMsg, nHMsgIdx, nLMsgIdx);
	}

	void PP_ChannelList(R_LOBBYCHANNELLISTINFO pInfo)
	{
		LogicHelper.DestroyChildren(ugChannel.transform);
		foreach (stCHANNELLISTINFO ch in pInfo.lCHANNELLIST)
		{
			GameObject obj = AddItem(ugChannel, "ITEM_CHANNEL" + ch.nCHNO.ToString("00"), ch.szSERVERNAME + " " + ch.nCURUSER + "/" + ch.nMAXUSER, "OnSELECTCHANNEL");
			obj.AddComponent<ITEM_CHANNEL>()._nChannelIndex = ch.nCHNO;
		}
		ugChannel.Reposition();
	}

	void OnSELECTCHANNEL(GameObject obj)
	{
		S_CHECKINCHANNEL req = new S_CHECKINCHANNEL();
		req.nCHNO = obj.GetComponent<ITEM_CHANNEL>()._nChannelIndex;
		req.send();
	}

	void PP_CheckInChannel(R_CHECKINCHANNEL pInfo)
	{
		if (pInfo.nISSUCCESS == 0)
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
	}

	/// <summary>The channel's stakes: a count, then one stANTE_INFO each, for the player's level.</summary>
	void PP_Ante()
	{
		_stMakeRoom.csANTE.clear();
		int nCount = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nCount; i++)
		{
			stANTE_INFO st = new stANTE_INFO();
			st.set(ref bBuffer);
			_stMakeRoom.csANTE.Add(gPTBuffer.stMyInfo.nChLevel, st.nANTE_H, st.nANTE_L, st.nMIN_H, st.nMIN_L, st.nMAX_H, st.nMAX_L, st.nINDEX, st.nANTE_X2, st.nDEFAULT_ANTE == 1);
		}
	}

	/// <summary>The gift box and the friends' ranking of the connect reply, then a row for each way of finding
	/// friends not used yet (phone, address book).</summary>
	void ShowRanking()
	{
		LogicHelper.DestroyChildren(ugRanking.transform);
		List<stINFO_GIFTBOXMSG> lGift = gPTBuffer.INFO_CONNECT.lGIFTLIST;
		for (int i = 0; i < lGift.Count; i++)
			AddRankingRow("ITEM_GIFT" + i.ToString("00"), "OnTAKEGIFT").SetGlodBox(lGift[i]);
		foreach (stINFO_RANKINFO rank in gPTBuffer.INFO_CONNECT.lRANKLIST)
			AddRankingRow("ITEM_RANK_" + rank.szID, "OnSENDHEART").SetUserInfo(rank);
		if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISCONFIRMPHONENUM == 0) AddLinkRow(FriendLinkKind.PhoneConfirm);
		if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISSYNCADDRESS == 0) AddLinkRow(FriendLinkKind.Addressbook);
		ugRanking.Reposition();
	}

	/// <summary>A ranking row whose take button sends szMsg here.</summary>
	MainHomeRankingInfoItem AddRankingRow(string name, string szMsg)
	{
		MainHomeRankingInfoItem item = NGUITools.AddChild(ugRanking.gameObject, pfRANKING).GetComponent<MainHomeRankingInfoItem>();
		item.gameObject.name = name;
		item.ubmTake.target = gameObject;
		item.ubmTake.functionName = szMsg;
		return item;
	}

	/// <summary>A heart to the friend of the row.</summary>
	void OnSENDHEART(GameObject obj)
	{
		_heartRow = obj.transform.parent.GetComponent<MainHomeRankingInfoItem>();
		S_INFO_SENDGIFTREQ req = new S_INFO_SENDGIFTREQ();
		req.szFROMID = gPTBuffer.szLoginID;
		req.szFROMSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szTOID = _heartRow.GetRankingInfo().szID;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>Takes the gift of the row out of the gift box.</summary>
	void OnTAKEGIFT(GameObject obj)
	{
		stINFO_GIFTBOXMSG gift = obj.transform.parent.GetComponent<MainHomeRankingInfoItem>().GetGoldBoxInfo();
		S_INFO_GIFTBOXRECREQ req = new S_INFO_GIFTBOXRECREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nHMSGIDX = gift.nHMSGIDX;
		req.nLMSGIDX = gift.nLMSGIDX;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>A sent heart turns its row to the wait the login gave.</summary>
	void PP_SendGift(R_INFO_SENDGIFTREQ pInfo)
	{
		if (pInfo.nISSUCCESS == 1 && _heartRow != null)
		{
			_heartRow.GetRankingInfo().nISSENDGAMECNT = 0;
			_heartRow.GetRankingInfo().nREMAININGTIME = gPTBuffer.INFO_CONNECT.stNOTICEINFO.nGIFTDELAYTIME;
			_heartRow.RefreshHeartInfo();
		}
		PANMsgBox.Instance.MessageBox(string.Empty, pInfo.szRESULTMSG);
	}

	/// <summary>A taken gift leaves the box for the hearts it held.</summary>
	void PP_TakeGift(R_INFO_GIFTBOXRECREQ pInfo)
	{
		stINFO_GIFTBOXMSG gift = gPTBuffer.INFO_CONNECT.lGIFTLIST.Find(g => g.nHMSGIDX == pInfo.nHMSGIDX && g.nLMSGIDX == pInfo.nLMSGIDX);
		if (pInfo.nISSUCCESS == 1 && gift != null)
		{
			gPTBuffer.INFO_CONNECT.lGIFTLIST.Remove(gift);
			gPTBuffer.GameHeartInfo.iCurGameCount += gift.nRECVALUE;
			ShowRanking();
		}
		PANMsgBox.Instance.MessageBox(string.Empty, pInfo.szRESULTMSG);
	}

	void AddLinkRow(FriendLinkKind kind)
	{
		MainHomeRankingInfoItem item = AddRankingRow("ITEM_LINK_" + kind, string.Empty);
		item.SetLinkFriendInfo(kind);
		item.ubmLinkFriend.target = gameObject;
		item.ubmLinkFriend.functionName = "OnLINKFRIEND";
	}

	/// <summary>Phone and address book are linked in my info's linkage panel.</summary>
	void OnLINKFRIEND(GameObject obj)
	{
		gPTBuffer.ResetConnection();
		PP_MyPageReq();
	}

	void ShowRooms()
	{
		LogicHelper.DestroyChildren(ugRoom.transform);
		for (int i = 0; i < _lRoom.Count; i++)
		{
			stGAMEROOMINFO room = _lRoom[i];
			long nAnte = gPTBuffer.__INT64(room.nHIPANMONEY, room.nLOPANMONEY);
			GameObject obj = AddItem(ugRoom, "ITEM_ROOM" + i.ToString("000"), room.nNO + " " + room.szNAME + " " + gPTBuffer.GetMoneyString(nAnte) + " " + room.nCURCNT + "/" + room.nMAXCNT + (room.nOPEN == 1 ? string.Empty : " *"), string.Empty);
			ITEM_ROOM item = obj.AddComponent<ITEM_ROOM>();
			item._stRoom = room;
			item._nRoomIndex = i;
		}
		ugRoom.Reposition();
	}

	GameObject AddItem(UIGrid grid, string name, string text, string szMsg)
	{
		GameObject obj = NGUITools.AddChild(grid.gameObject, null);
		obj.name = name;
		obj.AddComponent<UILabel>().text = text;
		UIButtonMessage ubMsg = obj.AddComponent<UIButtonMessage>();
		ubMsg.target = gameObject;
		ubMsg.functionName = szMsg;
		return obj;
	}

	// 방만들기: 게임마다 제 대화상자를 연다
	void OnMAKEROOM()
	{
		REC_DLG_MAKEROOM.Instance.set_Info(gPTBuffer.stMyInfo, ref _stMakeRoom);
		REC_DLG_MAKEROOM.Instance.Show();
		REC_DLG_MAKEROOM.Instance.EnableWindow(true);
	}

	void OnMAKEROOM_JANG()
	{
		REC_DLG_MAKEROOM_JANG.Instance.set_Info(gPTBuffer.stMyInfo, ref _stMakeRoom);
		REC_DLG_MAKEROOM_JANG.Instance.Show();
		REC_DLG_MAKEROOM_JANG.Instance.EnableWindow(true);
	}

	void OnMAKEROOM_PHOM()
	{
		REC_DLG_MAKEROOM_PHOM.Instance.set_Info(gPTBuffer.stMyInfo, ref _stMakeRoom);
		REC_DLG_MAKEROOM_PHOM.Instance.Show();
		REC_DLG_MAKEROOM_PHOM.Instance.EnableWindow(true);
	}

	void OnMAKEROOM_VELLALIN()
	{
		REC_DLG_MAKEROOM_VELLALIN.Instance.set_Info(gPTBuffer.stMyInfo, ref _stMakeRoom);
		REC_DLG_MAKEROOM_VELLALIN.Instance.Show();
		REC_DLG_MAKEROOM_VELLALIN.Instance.EnableWindow(true);
	}
}
