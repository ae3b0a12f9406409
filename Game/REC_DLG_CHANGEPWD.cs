/*
 * Password-change dialog. OnOK validates the current and new passwords, lowercases them, shows a
 * loading panel and passes them to _webPwd.Req_ChangePwd. Update then polls _webPwd's start and
 * end flags each frame to report the outcome. A result of 0 clears both fields and hides the
 * dialog; any other outcome leaves it open behind a message box.
 */
using UnityEngine;

/** @class 암호 변경창.
 * @brief 
 */
public class REC_DLG_CHANGEPWD : MonoBehaviour
{
	public static REC_DLG_CHANGEPWD	Instance;
	
	public	webPwd					_webPwd;
	public	UIInput					_scEditPWDNOW;													/*!< 현재 암호 */
	public	UIInput					_scEditPWDNEW;													/*!< 새로운 암호 */
	
	public	UISprite				sprWScreen;														/*!< 배경 */
	
	/// <summary>
	/// Resting local position captured in Awake; hiding moves the dialog back here, while showing
	/// keeps x and y but puts z at -30.
	/// </summary>
	private float orgX;
	private float orgY;
	private float orgZ;

	
	
	
	void Awake()
	{
		Instance = this;
		
		orgX = transform.localPosition.x;
		orgY = transform.localPosition.y;
		orgZ = transform.localPosition.z;
	}
	
	
	
	void Start () {	
		EnableWindow(false);
	}
	
	
	
	void Update ()
	{
		// 메시지 처리
		if (_webPwd != null)
		{
			// Both flags must be set before the reply is read. Clearing them at once means each
			// reply is handled in one frame only.
			if (_webPwd.ChanPwdStart && _webPwd.ChanPwdEnd)
			{
				_webPwd.ChanPwdStart	= false;
				_webPwd.ChanPwdEnd		= false;
				
				
				// 성공
				if( _webPwd.ChanPwdOK == 1)
				{
					// Reached when ChanPwdOK is 1; ChanPwdResult picks the text, 0 and 1 having
					// their own message and any other value a generic one.
					string szResult = string.Empty;
					switch (_webPwd.ChanPwdResult)
					{
					case 0:		szResult = LTEXTMSG.get(LTEXTMSGIDX.CHANPWD_MSG_RESULT_0); 	break;
					case 1:		szResult = LTEXTMSG.get(LTEXTMSGIDX.CHANPWD_MSG_RESULT_1); 	break;
					default:	szResult = LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_DEFAULT); 		break;
					}
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.MessageBox(string.Empty, szResult);
					
					// 성공시 창을 닫음
					if (_webPwd.ChanPwdResult == 0)
					{
						// Only result 0 closes the dialog; any other result keeps the typed
						// passwords for another try.
						OnCLOSE();
					}
				}
				// 실패
				else
				{
					PANLoading.Instance.EnableWindow(false);
					PANMsgBox.Instance.MessageBox(string.Empty,LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
				}
			}
		}	
	}
	
	
	
	public void Show()
	{
		;
	}
	
	
	
	private void SetBlendWallScreen(float blend)
	{
		sprWScreen.color = new Color(1.0f, 1.0f, 1.0f, blend);
	}
	
	
	// val = true = > 켠다.
	// val = false= > 끈다.	
	public void EnableWindow(bool onOff)
	{
		if (onOff == true)
		{
			transform.localPosition = new Vector3(orgX, orgY, -30.0f);
			SetBlendWallScreen(0.0f);
			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.6f); 
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
		}
		else 
		{
			transform.localPosition = new Vector3(orgX, orgY, orgZ);
		}
		
		gameObject.SetActive(onOff);
	}
	
	
	
	private void OnCLOSE()
	{
		// The inputs are emptied before hiding so the next EnableWindow(true) starts blank.
		_scEditPWDNOW.text = string.Empty;
		_scEditPWDNEW.text = string.Empty;	
		
		EnableWindow(false);
	}
	
	
	
	// 웹페이지에서 처리되는 메시지
	private void OnOK()
	{
		string szPWNOW = string.Empty;
		string szPWNEW = string.Empty;	
		
		// 현재 패스워드 체크
		if(gPTBuffer.InfoCheck(INFOCHECK.PWD, _scEditPWDNOW.text) == false)
		{
			PANMsgBox.Instance.MessageBox(string.Empty,"Error : PASSWORDNOW");
			
			return;
		}
		else
		{
			// Lowercasing happens only after InfoCheck, so validation sees the text as typed while
			// the request carries it lowercased.
			szPWNOW	= _scEditPWDNOW.text.ToLower();
		}
		
		// 신규 패스워드 체크
		if(gPTBuffer.InfoCheck(INFOCHECK.PWD, _scEditPWDNEW.text) == false)
		{
			PANMsgBox.Instance.MessageBox(string.Empty,"Error : PASSWORDNEW");
			return;
		}
		else
		{
			szPWNEW		= _scEditPWDNEW.text.ToLower();
		}
		
		
		// The loading panel stays up until Update sees the reply and hides it.
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		_webPwd.Req_ChangePwd(szPWNOW, szPWNEW);
	}
	
	
	
	
	private void OnCANCEL()
	{
		OnCLOSE();
	}
}
