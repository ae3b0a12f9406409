/*
 * Runs the startup checks as a chain of web requests, moving to the next step as Update sees each
 * step's start and end flags both set. The order is server state, then app info with an SMS
 * template request, then version, then invite messages for SMS, EMAIL and FACEBOOK in turn. Each
 * flag pair is reset when seen, so each result is handled once. bChecked is static, so a new
 * instance skips the first request once a run has passed the version check.
 */
using UnityEngine;

public class ServerSetProcess : MonoBehaviour
{
	public static bool bChecked = false;

	public static ServerSetProcess Instance = null;
	
	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		if (!bChecked)
		{
			// The loading screen stays up until a failure or the end of the chain hides it.
			PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
			webServerSet.Instance.Get_ServerState(QA_ACK.YES);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (webServerSet.Instance.serverSetStart && webServerSet.Instance.serverSetEnd)
		{
			webServerSet.Instance.serverSetStart = false;
			webServerSet.Instance.serverSetEnd = false;
			
			if (webServerSet.Instance.getStateOK == 1)
			{
				// A server state of 0 continues. Any other state shows the server's own message as
				// a QUIT box.
				if (webServerSet.Instance.serverState == 0)
				{
					webAppInfos.Instance.Get_AppInfosCheck();
					webSMSSignup.Instance.Get_SMSMessage();
				}
				else
				{
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
					PANMsgBox.Instance.MessageBox(string.Empty, webServerSet.Instance.serverMsg);
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}

		if (webAppInfos.Instance.bStart && webAppInfos.Instance.bEnd)
		{
			webAppInfos.Instance.bStart = false;
			webAppInfos.Instance.bEnd = false;

			// The version check runs after app info finishes, whatever app info returned.
			webVersion.Instance.Get_VersionCheck();
		}

		if (webVersion.Instance.versionStart && webVersion.Instance.versionEnd)
		{
			webVersion.Instance.versionStart = false;
			webVersion.Instance.versionEnd = false;
			
			if ( webVersion.Instance.getVersionOK == 1 )
			{
				// Only "Y" continues. Otherwise OK on the message box calls connectAppDownload on
				// this object through SendMessage.
				if ( webVersion.Instance.versionConfirm.Equals("Y") )
				{
					// A non-empty FACEBOOKmsg means the invite chain has already finished, so
					// loading ends here. Otherwise the FACEBOOK step ends it.
					if (gPTBuffer.FACEBOOKmsg.Length > 0)
					{
						OnDoneLoading();
						PANLoading.Instance.EnableWindow(false);
					}
					
					// PLAY GAME.
					bChecked = true;
					
					// When _nWebLogin is 2, login starts at once. Any other value starts the
					// invite chain at SMS.
					if (PANLogin.Instance._nWebLogin == 2)
						PANLogin.Instance.OnOK();
					else
						webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.SMS);
				}
				else
				{
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.T_DIS_VERSION), gameObject, "connectAppDownload");
					return;
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}

		// GET INVITE MESSAGES.
		if (webInviteMsg.Instance.msgStart && webInviteMsg.Instance.msgEnd)
		{
			webInviteMsg.Instance.msgStart = false;
			webInviteMsg.Instance.msgEnd = false;
			
			bChecked = true;
			if (webInviteMsg.Instance.getMsgOK == 1)
			{
				if (webInviteMsg.Instance._eMsg == WEB_MSG.SMS)
				{
					gPTBuffer.SMSmsg = webInviteMsg.Instance.szSuccessMsg;
					webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.EMAIL);
				}
				else if (webInviteMsg.Instance._eMsg == WEB_MSG.EMAIL)
				{
					gPTBuffer.EMAILmsg = webInviteMsg.Instance.szSuccessMsg;
					webInviteMsg.Instance.Get_InviteMsg(WEB_MSG.FACEBOOK);
				}
				else if (webInviteMsg.Instance._eMsg == WEB_MSG.FACEBOOK)
				{
					gPTBuffer.FACEBOOKmsg = webInviteMsg.Instance.szSuccessMsg;

					// Loading ends only if no version request is in progress, so a pending version
					// result can still block play.
					if ( webVersion.Instance.versionStart == false && webVersion.Instance.versionEnd == false )
					{
						PANLoading.Instance.EnableWindow(false);
						OnDoneLoading();
						
						bChecked = true;
					}
				}
			}
			else
			{
				// This failure does not set a message type, so OK keeps whatever type was set
				// last.
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
	}

	public void	SetFailAppInfos()
	{
	}

	void connectAppDownload()
	{
		// Opens the Android URL of the entry whose game code matches and quits. With no match it
		// still quits.
		for (int i=0; i<webAppInfos.appList.Count; ++i)
		{
			APP_STATE aState = webAppInfos.appList[i];
			if ( aState.szGameCode.Equals( gPTBuffer.GetGameCode()) )
			{
				Application.OpenURL(aState.szAndroidUrl);
				Application.Quit();
				return;
			}
		}
		Application.Quit();
	}

	void OnDoneLoading()
	{
		SoundBGM.Instance.PlayBGM(150000ul);
		SOUND.Instance.play(SOUNDIDX.NS_LOAD_CHECK);
		// Asks AniTickMgr to call OnLoadHelloSound on this object later.
		AniTickMgr.Instance.UTIL_TimeCallBack(gameObject, "OnLoadHelloSound", 0, 2.0f);
	}
	
	void OnLoadHelloSound(int id)
	{
		SOUND.Instance.play(SOUNDIDX.NS_LOAD_HELLO);
	}
}
