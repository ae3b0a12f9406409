/*
 * Runs the account registration form. OnRegister checks every field with InfoCheck, shows a
 * loading screen, sends the join request through webJoin and sets webCheck. From then on Update
 * polls webJoin each frame until its start and end flags are both set. It then shows the result
 * text, and on result 0 hands the ID and password to PANLogin and clears the form. OnRegisterSMS
 * runs the same checks but fills an SMS template and passes it to JavaCallTest instead. The
 * OnXXXSUBMIT handlers check one field at a time and only show a message.
 */
using UnityEngine;

public class PANRegister : MonoBehaviour
{
	public static PANRegister Instance;

	/// <summary>
	/// Turned on after a join request is sent and turned off whenever the window hides, so polling
	/// stops once the form is closed.
	/// </summary>
	bool webCheck = false;
	/// <summary>
	/// Hold the lowercased ID and password from the last attempt. They survive OnClose, so they can
	/// still be passed to PANLogin after the fields are cleared.
	/// </summary>
	public string szId = string.Empty;
	public string szPwd = string.Empty;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start ()
	{
		EnableWindow(false);
	}
	
	void Update ()
	{
		if (!webCheck)			return;
		
		if (webJoin.Instance.JoinStart && webJoin.Instance.JoinEnd)
		{
			// The pair is reset before handling, so each join result is processed only once.
			webJoin.Instance.JoinStart	= false;
			webJoin.Instance.JoinEnd	= false;
			
			// Any JoinOK value other than 1 shows the generic cannot-reach-server message.
			if (webJoin.Instance.JoinOK == 1)
			{
				string str = string.Empty;
				// Result codes 0 and 99 through 109 each have their own message, and any other
				// code uses the default text.
				switch ( webJoin.Instance.JoinResult )
				{
				case 0		:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_0);		break;
				case 99		:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_99);	break;
				case 100	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_100);	break;
				case 101	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_101);	break;
				case 102	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_102);	break;
				case 103	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_103);	break;
				case 104	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_104);	break;
				case 105	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_105);	break;
				case 106	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_106);	break;
				case 107	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_107);	break;
				case 108	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_108);	break;
				case 109	:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_109);	break;
				default		:	str = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_DEFAULT);	break;
				}

				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, str);

				// Only result 0 copies the credentials to the login panel and closes the form.
				// Every other code leaves the entered values in place so they can be edited.
				if (webJoin.Instance.JoinResult == 0)
				{
					PANLogin.Instance.SetID_PWD(szId, szPwd);
					OnClose();
				}
			}
			else
			{
				PANLoading.Instance.EnableWindow(false);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
		}
	}

    public UIInput _scEditID;
	public UIInput _scEditPWD;
	public UIInput _scEditEMAIL;
	public UIInput _scEditPWDConfirm;
	
	public UILabel ulTitle;
	public UILabel ulId;
	public UILabel ulPwd;
	public UILabel ulPwdConfirm;
	public UILabel ulEmail;
	public UILabel ulbOk;
	public UILabel ulbCancel;
	public UILabel ulEmailInfo;
	
	public UISprite			sprWScreen;		// Wall Screen

	public void		SetUIText()
	{
		ulTitle.text		= LTEXTUI.get(LTEXTUIIDX.REGISTER_T_TITLE);
		ulId.text			= LTEXTUI.get(LTEXTUIIDX.COMMON_T_ID);
		ulPwd.text			= LTEXTUI.get(LTEXTUIIDX.COMMON_T_PWD);
		ulPwdConfirm.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_T_PWDCONFIRM);
		ulEmail.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_T_EMAIL);
		ulbOk.text			= LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		ulbCancel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		ulEmailInfo.text	= LTEXTUI.get(LTEXTUIIDX.REGISTER_T_EMAIL_INFO);
	}
	
	// Wall Screen.
	void		SetBlendWallScreen(float blend)
	{
		sprWScreen.color = new Color(1, 1, 1, blend);
	}

	public void		EnableWindow(bool onOff)
	{
		if ( onOff )
		{
			this.transform.localPosition = new Vector3(0, 0, -10);
			SetBlendWallScreen(0);

			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
			
			SetUIText();
		}
		else
		{
			// Stop polling when the form hides, so a late webJoin result is not shown for a closed
			// form.
			webCheck = false;
			this.transform.localPosition = new Vector3(0, 0, 10);
		}
		this.gameObject.SetActive(onOff);
	}

	void OnClose()
	{
		// Both the input value and its displayed label are cleared.
		_scEditID.text = string.Empty;			_scEditID.label.text = string.Empty;
		_scEditPWD.text = string.Empty;			_scEditPWD.label.text = string.Empty;
		_scEditEMAIL.text = string.Empty;		_scEditEMAIL.label.text = string.Empty;
		_scEditPWDConfirm.text = string.Empty;	_scEditPWDConfirm.label.text = string.Empty;

		EnableWindow(false);
	}
	
	void OnRegister()
	{
		// Cleared first, so a failed attempt never keeps credentials from an earlier one.
		szId = string.Empty;
		szPwd = string.Empty;
		
		// The lowercased ID is written back into the field, so the check and the value sent agree
		// with what is shown.
		ConvertIDLower();
		
		// EMPTY CHECK.
		if (_scEditID.text.Length == 0 && _scEditPWD.text.Length == 0 && _scEditPWDConfirm.text.Length == 0 && _scEditEMAIL.text.Length == 0)
		{
			// This is reached only when all four fields are empty. If any one is filled, the
			// checks below report the first bad field instead.
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE));
			return;
		}

		// INVALID CHECK.
		if (!InfoCheck(INFOCHECK.ID, _scEditID.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
		szId = _scEditID.text.ToLower();

		if (!InfoCheck(INFOCHECK.PWD, _scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		// The password is lowercased, and so is the confirmation, so "Abc123" and "abc123" count
		// as matching.
		szPwd = _scEditPWD.text.ToLower();

		if (!szPwd.Equals(_scEditPWDConfirm.text.ToLower()))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}

		if (!InfoCheck(INFOCHECK.EMAIL, _scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}

		// The loading screen stays up until Update hides it when the result arrives.
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		// The email is sent as typed, without lowercasing. webCheck is set right after, so polling
		// starts on the next frame.
		webJoin.Instance.Req_Join(szId, szPwd, _scEditEMAIL.text);
		webCheck = true;
	}
	
	void	OnRegisterSMS()
	{
		// Only mobile platforms may use SMS sign-up. Every other platform gets a message and stops
		// here.
		if ( !gPTBuffer.isPlatformMobile() )
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_ONLY_SMARTPHONE));
			return;
		}

		szId = string.Empty;
		szPwd = string.Empty;
		
		ConvertIDLower();
		
		// EMPTY CHECK.
		if (_scEditID.text.Length == 0 && _scEditPWD.text.Length == 0 && _scEditPWDConfirm.text.Length == 0 && _scEditEMAIL.text.Length == 0)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_NONE));
			return;
		}

		// INVALID CHECK.
		if (!InfoCheck(INFOCHECK.ID, _scEditID.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
		szId = _scEditID.text.ToLower();

		if (!InfoCheck(INFOCHECK.PWD, _scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		szPwd = _scEditPWD.text.ToLower();

		string	szPwdConfirm = _scEditPWDConfirm.text.ToLower();
		if (!szPwd.Equals(szPwdConfirm))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}

		if (!InfoCheck(INFOCHECK.EMAIL, _scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}

		// Unlike OnRegister, the credentials go to the login panel at once, with no server reply
		// awaited.
		PANLogin.Instance.SetID_PWD(szId, szPwd);

		string smsMsg = gPTBuffer.SMS_for_Signup;
		// HTML entities in the template become angle brackets, which the loop below then drops.
		smsMsg = smsMsg.Replace("&lt;", "<");
		smsMsg = smsMsg.Replace("&gt;", ">");

		string szResult = string.Empty;

		// A template of 6 characters or fewer is sent unchanged, with no substitution.
		if ( smsMsg.Length > 6 )
		{
			for (int i=0; i<smsMsg.Length; ++i)
			{
				// Every uppercase U, P or E anywhere in the template is replaced by the ID,
				// password or email, brackets are removed and other characters are copied. For
				// example, "<U> <P>" with ID "abcdef" and password "123456" gives "abcdef 123456".
				if (smsMsg[i] == 'U')
					szResult += szId;

				else if (smsMsg[i] == 'P')
					szResult += szPwd;

				else if (smsMsg[i] == 'E')
					szResult += _scEditEMAIL.text;
					
				else if (smsMsg[i] == '<' || smsMsg[i] == '>' )	continue;

				else szResult += smsMsg[i];
			}
		}
		else szResult = smsMsg;

		JavaCallTest.Instance.JavaSMS(szResult);

		OnClose();
	}
	
	/// <summary>
	/// Checks one value against the rules for its kind. Any kind without a case here is accepted.
	/// </summary>
	public bool		InfoCheck(INFOCHECK eInfoType, string szValue)
	{
		char[] data = szValue.ToCharArray();
		switch( eInfoType )
		{
		case INFOCHECK.ID:
		case INFOCHECK.PWD:
			// ID and password need at least 6 characters, all ASCII letters or digits, with no
			// upper limit.
			if (data.Length < 6)		return false;
			for (int i=0; i<data.Length; ++i)
			{
				int n = data[i];
				if (!((n >= 97 && n <= 122)  || (n >= 48 && n <= 57) || (n >= 65 && n <= 90)))
					return false;
			}
			break;

		case INFOCHECK.NICKNAME :
			// A nickname must be non-empty and use only ASCII letters or digits.
			if (data.Length == 0 )		return false;
			for (int i=0; i<data.Length; ++i)
			{
				int n = data[i];
				if (!((n >= 97 && n <= 122)  || (n >= 48 && n <= 57) || (n >= 65 && n <= 90)))
					return false;
			}
			break;

		case INFOCHECK.PHONE :
			// A phone number must be non-empty and use only digits.
			if (data.Length == 0 )		return false;
			for (int i=0; i<data.Length; ++i)
			{
				int n = data[i];
				if (!(n >= 48 && n <= 57))
					return false;
			}
			break;
			
		case INFOCHECK.CMND :
			// This kind accepts 9 to 12 digits, so 8 or 13 digits fail.
			if (data.Length == 0 || data.Length < 9 || data.Length > 12)		return false;
			for (int i=0; i<data.Length; ++i)
			{
				int n = data[i];
				if (!(n >= 48 && n <= 57))
					return false;
			}
			break;

		case INFOCHECK.EMAIL :
			if (data.Length == 0 ) 	return false;
			int nAlpha = 0;
			int nDot = 0;
			
			for (int i=0; i<data.Length; ++i)
			{
				int n = data[i];
				// An email may contain ASCII letters, digits, and the characters _, -, @ and .;
				// any other character rejects it.
				if (!( (n >= 97 && n <= 122)|| (n >= 48 && n <= 57) || 
				       n == 95 || n == 45 || n == 64 || n == 46 || 	// _ - @ .
				       (n >= 65 && n <= 90) ))
				{
					return false;
				}
				if ( n == 64 ) nAlpha++;	// @
				if ( n == 46 ) nDot++;		// .
			}
			if ( nAlpha != 1 || nDot == 0 )		return false;
			break;
		}
		return true;
	}

	void ConvertIDLower()
	{
		string szValue = _scEditID.text.ToLower();
		_scEditID.text = szValue;
	}
	
	void OnIDSUBMIT()
	{
		ConvertIDLower();
		if (!InfoCheck(INFOCHECK.ID, _scEditID.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_ID));
			return;
		}
	}

	void OnPWDSUBMIT()
	{
		if (!InfoCheck(INFOCHECK.PWD, _scEditPWD.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
	}

	void OnPWDCONFIRMSUBMIT()
	{
		if (!InfoCheck(INFOCHECK.PWD, _scEditPWDConfirm.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWD));
			return;
		}
		// Here the two fields are compared exactly, without lowercasing.
		if (!_scEditPWD.text.Equals(_scEditPWDConfirm.text))
		{
			PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM));
			return;
		}
	}

	void OnEMAILSUBMIT()
	{
		if (!InfoCheck(INFOCHECK.EMAIL, _scEditEMAIL.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_EMAIL));
			return;
		}
	}
}
