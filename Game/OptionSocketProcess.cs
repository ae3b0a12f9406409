using UnityEngine;

/// <summary>
/// The option scene's side of the socket: turns this device's push messages on or off on the
/// server (the reply says which holds now), besides asking for my page on the way to my info.
/// </summary>
public class OptionSocketProcess : MyPageSocketProcess<OptionSocketProcess>
{
	public UILabel ulPush;														/*!< 푸시 받기 */

	static int nPushReceive = 1;

	void Start()
	{
		ShowPush();
	}

	void ShowPush()
	{
		ulPush.text = LTEXTUI.get(nPushReceive == 1 ? LTEXTUIIDX.COMMON_T_ON : LTEXTUIIDX.COMMON_T_OFF);
	}

	protected override void OnPacket(IK k, ByteBuffer[] bBuffer)
	{
		if (k != IK.R_INFO_SETPUSHMESSAGE) return;
		R_INFO_SETPUSHMESSAGE pInfo = new R_INFO_SETPUSHMESSAGE(bBuffer);
		GameSocket.End();
		if (pInfo.nISSUCCESS == 1) nPushReceive = pInfo.nSETVALUE;
		ShowPush();
		if (pInfo.szRESULTMSG.Length > 0) PANMsgBox.Instance.MessageBox(string.Empty, pInfo.szRESULTMSG);
	}

	void OnPUSHMESSAGE()
	{
		PP_SetPushMessage(nPushReceive == 1 ? 0 : 1);
	}

	public void PP_SetPushMessage(int nSetReceive)
	{
		if (!gPTBuffer.Reconnect()) return;
		S_INFO_SETPUSHMESSAGE req = new S_INFO_SETPUSHMESSAGE();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nDEVICETYPE = (int)Application.platform;
		req.nSETRECEIVE = nSetReceive;
		req.szDEVICEID = SystemInfo.deviceUniqueIdentifier;
		req.send();
	}
}
