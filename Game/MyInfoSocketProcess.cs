using UnityEngine;

/// <summary>
/// My info's side of the socket. The scene holds no link: each request links, and its reply drops
/// the link again (MyInfoInterface.NextScene waits for that). Saving the options on the way out
/// then opens the scene that the bottom bar's flag names. The other scenes ask for my page
/// through MyPageReq, and its reply opens this scene.
/// </summary>
public class MyInfoSocketProcess : MonoBehaviour
{
	public static MyInfoSocketProcess Instance;

	uint nNextScene = 0;
	int nAddressBlocks = 0;
	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		while (GameSocket.GetPacket(iData, bBuffer))
		{
			switch ((IK)iData[0])
			{
			case IK.R_INFO_OPTIONCHANGE:
				GameSocket.End();
				MyInfoInterface.MYINFO.stMYOPTION = new R_INFO_OPTIONCHANGE(bBuffer).stMYOPTION;
				OpenNextScene();
				break;
			case IK.R_INFO_PHOTOINFOREQ:
				GameSocket.End();
				MyInfoInterface.MYINFO.stMYPHOTO = new R_INFO_PHOTOINFOREQ(bBuffer).stMYPHOTO;
				MyInfoInterface.Instance.UpdatePhoto();
				break;
			case IK.R_INFO_SYNCADDRESSREADY:
				PP_SyncAddressData();
				break;
			case IK.R_INFO_SYNCADDRESSOK:
				R_INFO_SYNCADDRESSOK pSync = new R_INFO_SYNCADDRESSOK(bBuffer);
				if (pSync.nTRANSMITCNT < nAddressBlocks) break;
				GameSocket.End();
				PhoneAddressManager.Instance.SavePhoneBook();
				gPTBuffer.INFO_CONNECT.stMYOPTION = pSync.stMYOPTION;
				PANEL_Linkage.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, pSync.szSUCCESSMSG);
				break;
			case IK.R_INFO_REQERR:
				GameSocket.End();
				PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_REQERR(bBuffer).szERRMSG);
				break;
			}
		}
	}

	void OpenNextScene()
	{
		if ((nNextScene & PANEL_LayerBottom.ActiveMainHomeScene) != 0) Application.LoadLevel("SCMainHome");
		else if ((nNextScene & PANEL_LayerBottom.ActiveMyInfoScene) != 0) gPTBuffer.SceneMyInfo();
		else if ((nNextScene & PANEL_LayerBottom.ActiveFriendsScene) != 0) gPTBuffer.SceneFriends();
		else if ((nNextScene & PANEL_LayerBottom.ActiveShopScene) != 0) gPTBuffer.SceneStore();
		else if ((nNextScene & PANEL_LayerBottom.ActiveNewsScene) != 0) gPTBuffer.SceneNews();
		else if ((nNextScene & PANEL_LayerBottom.ActiveOptionScene) != 0) gPTBuffer.SceneOption();
		else if ((nNextScene & PANEL_LayerBottom.ActiveOtherGamesScene) != 0) gPTBuffer.SceneOtherGames();
		else if ((nNextScene & PANEL_LayerBottom.ActiveLoginScene) != 0) gPTBuffer.SceneLogin();
	}

	public void PP_OptionChange(int nRecMsg, int nRecInvite, string szStatusMsg, uint nextScene)
	{
		if (!gPTBuffer.Reconnect()) return;
		nNextScene = nextScene;
		S_INFO_OPTIONCHANGE req = new S_INFO_OPTIONCHANGE();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nRECMSG = nRecMsg;
		req.nRECINVITEFRIEND = nRecInvite;
		req.szSTATUSMSG = szStatusMsg;
		req.send();
	}

	public void PP_PhotoInfoReq()
	{
		if (!gPTBuffer.Reconnect()) return;
		S_INFO_PHOTOINFOREQ req = new S_INFO_PHOTOINFOREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.send();
	}

	/// <summary>Tells the server how many blocks of 50 numbers, new since the last sync, the phone's
	/// address book sends; the server's go-ahead sends them.</summary>
	public void PP_SyncAddressReady()
	{
		if (!gPTBuffer.Reconnect()) return;
		nAddressBlocks = (PhoneAddressManager.Instance.isNewPhoneBook() + 49) / 50;
		S_INFO_SYNCADDRESSREADY req = new S_INFO_SYNCADDRESSREADY();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nTRANSMITCNT = nAddressBlocks;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	void PP_SyncAddressData()
	{
		for (int i = 0; i < nAddressBlocks; i++)
		{
			S_INFO_SYNCADDRESSDATA req = new S_INFO_SYNCADDRESSDATA();
			req.szID = gPTBuffer.szLoginID;
			req.szSID = gPTBuffer.szLoginPW;
			req.nLANG = (int)gPTBuffer.curLanguage;
			req.nTRANSMITNUM = i + 1;
			req.szDATA = PhoneAddressManager.Instance.GetBlockOnNewPhoneBook(i);
			req.szGAMECODE = gPTBuffer.GetGameCode();
			req.send();
		}
	}

	/// <summary>Links this account with another provider's: 0 the portal, 1 Facebook.</summary>
	public void PP_InetrWork(int nProvideCode, string szProvideID, string szProvidePW)
	{
		if (!gPTBuffer.Reconnect()) return;
		S_INFO_INTERWORK req = new S_INFO_INTERWORK();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nPROVIDECODE = nProvideCode;
		req.szPROVIDEID = szProvideID;
		req.szPROVIDEPWD = szProvidePW;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>Asks for my page from any scene; links again first, as the bottom bar drops the link.</summary>
	public static void MyPageReq()
	{
		if (!gPTBuffer.Reconnect()) return;
		S_INFO_MYPAGEREQ req = new S_INFO_MYPAGEREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.send();
	}

	/// <summary>My page came: it is kept for the scene, and the scene opens without a link.</summary>
	public static void OnMyPage(ByteBuffer[] bBuffer)
	{
		MyInfoInterface.MYINFO = new R_INFO_MYPAGEREQ(bBuffer);
		GameSocket.End();
		gPTBuffer.SceneMyInfo();
	}

	/// <summary>Sends a message or a friend request (type 1) from the friends or home scene.</summary>
	public static void SendMessage(string szToID, string szToNick, int nMsgType, string szMsg, int nHMsgIdx, int nLMsgIdx)
	{
		S_INFO_SENDMESSAGE req = new S_INFO_SENDMESSAGE();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szTOID = szToID;
		req.szTONICK = szToNick;
		req.nMSGTYPE = nMsgType;
		req.szMSG = szMsg;
		req.nHMSGIDX = nHMsgIdx;
		req.nLMSGIDX = nLMsgIdx;
		req.send();
	}
}
