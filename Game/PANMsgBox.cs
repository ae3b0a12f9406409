/*
 * Shows one shared modal message box and, when OK is pressed or an optional timer runs out,
 * carries out the follow-up action. MessageBox fills the title and text through Show, then
 * EnableWindow(true) moves the box forward, fades its backing wall sprite from 0 to 0.7 alpha
 * through AniTickMgr and refreshes the OK label. Set_NetMsg and SetNextEvent must be called before
 * OK is pressed, because OnOk reads both. SetAutoHide arms a countdown that Update checks each
 * frame. OnOk hides the box first, then runs the action for the message type, then fires the
 * stored callback.
 */
using UnityEngine;

public class PANMsgBox : MonoBehaviour
{
	public static PANMsgBox Instance;

	/// <summary>
	/// Bit flag inside activeMode that turns on the countdown to auto-close.
	/// </summary>
	const uint modeTimer =			(1 << 0);

	GameObject afterEventFuncOj = null;
	string afterEventFuncName = string.Empty;

	void	Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		EnableWindow(false);
	}

	public void		SetUIText()
	{
		uOkLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
	}

	private MSG_TYPE		_eMsgType;
	
	public UILabel			_scTitle;
	public UILabel			_scMsg;
	public UISprite			sprWScreen;		// Wall Screen
	public UILabel			uOkLabel;

	private float _fHideTime;
	
	/// <summary>
	/// Bitmask of active behaviours. EnableWindow(false) clears it, so a timer never carries over
	/// to the next box.
	/// </summary>
	private uint			activeMode;

	// Update is called once per frame
	void Update ()
	{
		if ( activeMode == 0 )	       return;
		
		if ((activeMode & modeTimer) != 0)
		{
			// For example, SetAutoHide(3) closes the box through OnOk once about three seconds of
			// frame time have passed. Update only runs while the object is active.
			_fHideTime -= Time.deltaTime;
			if ( _fHideTime < 0 )
			{
				OnOk();
				return;
			}
		}
	}

	void	OnOk()
	{
		EnableWindow(false);

		// _eMsgType is not reset here, so a later box reuses the last type unless Set_NetMsg is
		// called again.
		switch (_eMsgType)
		{
		case MSG_TYPE.LOGIN :
			GameSocket.End();
			GameSocket.m_bdisMessage = false;
			GameSocket.m_bfaileMsg = false;

			if (gPTBuffer.isPlatformWeb())
			{
				if (!gPTBuffer.isPlatformFBWeb())
					Application.ExternalEval("webOpenMain();");
				else
					Application.ExternalEval("FBOpenMain();");
			}
			else
				gPTBuffer.SceneLogin();
			break;

		case MSG_TYPE.QUIT :
			if (gPTBuffer.isPlatformWeb())
			{
				GameSocket.End();
				Application.ExternalEval("webPlayerClose();");
			}
			else
				gPTBuffer.GameExit();
			break;
		}

		// The callback needs both a target and a non-empty name. Both are cleared after
		// SendMessage, so it fires only once.
		if ( afterEventFuncOj != null && afterEventFuncName.Length > 0 )
		{
			afterEventFuncOj.SendMessage(afterEventFuncName);
			afterEventFuncOj = null;
			afterEventFuncName = string.Empty;
		}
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
			// The box sits at z -100 while shown and at z 10 while hidden.
			this.transform.localPosition = new Vector3(0, 0, -100);
			SetBlendWallScreen(0);
			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);

			SetUIText();
		}
		else
		{
			this.transform.localPosition = new Vector3(0, 0, 10);
			activeMode = 0;
		}
		
		this.gameObject.SetActive(onOff);
		isVisiable = onOff;
	}

	public bool		isEnable()	{ return isVisiable; }

	public void		MessageBox(string title, string msg)
	{
		Show(title, msg);

		EnableWindow(true);
	}

	public void		MessageBox(string title, string msg, GameObject funcoj, string funcname)
	{
		Show(title, msg);

		EnableWindow(true);

		afterEventFuncOj = funcoj;
		afterEventFuncName = funcname;
	}

	public void		SetNextEvent(GameObject funcoj, string funcname)
	{
		afterEventFuncOj = funcoj;
		afterEventFuncName = funcname;
	}

	public void 	Show(string Title, string Msg)
	{
		// An empty title falls back to the localized notice heading. Title must not be null, or
		// Equals cannot be called on it.
		if (Title.Equals(string.Empty))
			_scTitle.text = LTEXTMSG.get(LTEXTMSGIDX.ALL_WORD_NOTICE);
		else
			_scTitle.text = Title;

		_scMsg.text = Msg;
	}

	public void		Set_NetMsg(MSG_TYPE type)	{ _eMsgType = type; }

	public void		SetAutoHide(float fTime)
	{
		activeMode |= modeTimer;
		_fHideTime = fTime;
	}

	bool			isVisiable;
}
