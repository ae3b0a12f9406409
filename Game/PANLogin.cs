using UnityEngine;
using System.Collections;

/// <summary>
/// Login panel. OK checks the typed ID and password, asks the web server (REQ_LOGIN) for a
/// session and the game server's address ("result|sid|ip|port" in the body), connects the game
/// socket and sends the connect request; the reply opens the main home.
/// </summary>
public class PANLogin : MonoBehaviour
{
	public static PANLogin Instance;

	public UIInput _scEditID;
	public UIInput _scEditPWD;
	public UILabel ulTitle;

	/// <summary>2 when the ID and password were handed in and login goes on by itself.</summary>
	public int _nWebLogin = 0;

	bool bWaitReply = false;
	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.LOGIN_T_TITLE);
	}

	public void SetID_PWD(string szId, string szPwd)
	{
		_scEditID.text = szId;
		_scEditPWD.text = szPwd;
	}

	/// <summary>The join button opens the sign-up panel.</summary>
	void OnJoin()
	{
		PANRegister.Instance.EnableWindow(true);
	}

	public void OnOK()
	{
		string szId = _scEditID.text.Trim();
		string szPwd = _scEditPWD.text;
		if (szId.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_INPUT_ID));
			return;
		}
		if (szPwd.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_INPUT_PW));
			return;
		}

		PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
		StartCoroutine(OnLoginCallback(szId, szPwd));
	}

	IEnumerator OnLoginCallback(string szId, string szPwd)
	{
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_LOGIN) + "?userid={0}&pwd={1}&gcode={2}", WWW.EscapeURL(szId), WWW.EscapeURL(szPwd), gPTBuffer.GetGameCode());
		WWW www = new WWW(url);
		yield return www;

		string[] token = www.error == null ? LogicHelper.GetWebBody(www.text).Split('|') : new string[0];
		int nResult = -1;
		if (token.Length < 4 || !int.TryParse(token[0], out nResult) || nResult != 0)
		{
			PANLoading.Instance.EnableWindow(false);
			PANMsgBox.Instance.MessageBox(string.Empty, LoginErrorText(token.Length > 0 ? nResult : -1));
			yield break;
		}

		gPTBuffer.szLoginID = szId;
		gPTBuffer.szLoginPW = token[1];
		if (!GameSocket.Connect(token[2], int.Parse(token[3])))
		{
			PANLoading.Instance.EnableWindow(false);
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			yield break;
		}

		S_INFO_CONNECTREQ req = new S_INFO_CONNECTREQ();
		req.szID = szId;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.nDEVICETYPE = (int)Application.platform;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.szVERSION = gPTBuffer.thisVer;
		req.send();
		bWaitReply = true;
	}

	string LoginErrorText(int nResult)
	{
		switch (nResult)
		{
		case 1:		return LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_RESULT_1);
		case 2:		return LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_RESULT_2);
		case -1:	return LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR);
		default:	return LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_RESULT_DEFAULT);
		}
	}

	void Update()
	{
		if (!bWaitReply || !GameSocket.GetPacket(iData, bBuffer))
			return;

		if (iData[0] == (int)IK.R_INFO_CONNECTREQ)
		{
			bWaitReply = false;
			gPTBuffer.INFO_CONNECT = new R_INFO_CONNECTREQ(bBuffer);
			gPTBuffer.stMyInfo.szId = gPTBuffer.szLoginID;
			gPTBuffer.stMyInfo.n64Money = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
			stINFO_NOTICEINFO notice = gPTBuffer.INFO_CONNECT.stNOTICEINFO;
			gPTBuffer.bSmsChargeOpen = notice.nSMSOPEN == 1;
			gPTBuffer.GameHeartInfo.Set(notice.nMAXGAMECNT, notice.nCURGAMECNT, notice.nCHARGETIME);
			PANLoading.Instance.EnableWindow(false);
			Application.LoadLevel("SCMainHome");
		}
		else if (iData[0] == (int)IK.R_INFO_CONNECTREQERR)
		{
			bWaitReply = false;
			R_INFO_CONNECTREQERR err = new R_INFO_CONNECTREQERR(bBuffer);
			gPTBuffer.ResetConnection();
			PANLoading.Instance.EnableWindow(false);
			PANMsgBox.Instance.MessageBox(string.Empty, err.szERRMSG);
		}
	}
}
