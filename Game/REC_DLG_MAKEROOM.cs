/*
 * Room-creation dialog. set_Info stores the player's info and the room request and derives item
 * flags. Show then rebuilds a grid of ante buttons from the ante table for the player's channel
 * level, skipping duplicate and unaffordable amounts, and highlights a default. Clicks on ante
 * buttons and on the tradition and mission buttons change the current selection. OnOK copies
 * password, ante, rule and user count into the request, sends it with gPTBuffer.req_MakeRoom,
 * clears it and hides the dialog. set_Info has to run before Show and OnOK, since both read
 * _stInfo and _pR_Info.
 */
using UnityEngine;
using System.Collections.Generic;

/** @class 방만들기 UI 정의 클래스
 * @brief  방만들기에서 다양한 정책을 입력받는 UI 
 */

public class REC_DLG_MAKEROOM : MonoBehaviour
{
	public static REC_DLG_MAKEROOM	Instance;
	
	public	UISprite				sprWScreen;														/*!< 배경 */
	
	public	UILabel					uOKLabel;
	public	UILabel					uCANCELLabel;
	public	UILabel					uMISSIONLabel;
	public	UILabel					uTRADLabel;
	public	UILabel					ulTitle;
	public	UILabel					ulAnte;
	public	UILabel					ulRule;
	public	UILabel					ulMaxUser;
	public	UILabel					ulPassword;
	
	public	UIInput					uiPassword;
	public	UIButton				_scOk;															/*!< 방만들기 확인 버튼 */
	public	UIButton				_scCancel;														/*!< 방만들기 취소 버튼 */
	
	public	UISlicedSprite			ussTradition;													/*!< 전통섯 */
	public	UISlicedSprite			ussMission;														/*!< 미션섯 */
	public	GameObject				pfITEM;															/*!< 아이템툴(베팅금액)을 내포하는 GameObject영역 */
	public	UIGrid					ugRoot;															/*!< 아이템툴(베팅금액)을 내포하는 GameObject영역 */
	
	public	UIPopupList				_scFilterUsers;													/*!< 목표 인원수 출력하할 리스트 */
	
	private	List<stITEM> 			_lList								= new List<stITEM>();

	
	/// <summary>
	/// Item flags, rebuilt by set_Info from the room's item list.
	/// </summary>
	private	bool					_bUse_Lock;
	private	bool					_bUse_AnteX2;
	private	bool					_bUse_AnteX3;
	private	bool					_bUse_AnteX5;
	private	bool					_bUse_SuperRoom;
	private	bool					_bUse_IpBlock;
	private	stMYINFO				_stInfo;														/*!< 내정보 */
	private	stMAKEROOM				_pR_Info;														/*!< 방정보 */
	
	/// <summary>
	/// Current ante selection. OnOK resolves the string form back to a table index, and
	/// OnSELECTANTI matches buttons by the number.
	/// </summary>
	private	string					_szCurSelAnti						= string.Empty;
	/// <summary>
	/// 0 means tradition and 1 means mission. Show and OnMISSION set it to 1, OnTRADITION sets it
	/// to 0, and OnOK copies it into nRule1.
	/// </summary>
	private	int						_nCurSelRule						= 1;
	private	long					_nCurSelAnti;
	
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
		SwitchTraditionOrMission(false);
		EnableWindow(false);
		
		SetUIText();
	}
	
	
	
	/** @brief	UI 텍스트를 Locale 따라 갱신해줌
	 * @return	void
	 */
	public void SetUIText()
	{
		uOKLabel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		uCANCELLabel.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		// Only game codes 2 and 13 set the rule labels; any other code leaves them unchanged.
		if (gPTBuffer.GAMECODE == 2)
		{
			uTRADLabel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_T_TRADITION);
			uMISSIONLabel.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_T_MISSION);
		}
		else if (gPTBuffer.GAMECODE == 13)
		{
			uTRADLabel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_T_TRADITION_BIXA);
			uMISSIONLabel.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_T_MISSION_BIXA);
		}
		

		ulTitle.text			= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_TITLE);
		ulAnte.text				= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_ANTE);
		ulRule.text				= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_RULE);
		ulMaxUser.text			= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_MAXUSER);
		ulPassword.text			= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_PW);
	}
	
	
	
	/** @brief	입력된 데이터로 방 정보 셋팅
	 * @param	stMYINFO 내정보	
	 * @param	stMAKEROOM 	방정보
	 * @return	void
	 */
	public void set_Info(stMYINFO pInfo, ref stMAKEROOM pR_Info) {
		_stInfo						= pInfo;
		_pR_Info					= pR_Info;		
		
		// item
		_bUse_Lock					= false;
		_bUse_AnteX2				= false;
		_bUse_AnteX3				= false;
		_bUse_AnteX5				= false;
		_bUse_SuperRoom				= false;
		_bUse_IpBlock				= false;
		// The flags are reset first so a second call keeps nothing from an earlier list. An item
		// counts only when bUse is true.
		for (int i=0; i<_pR_Info.lItemList.Count; ++i)
		{
			stITEM stItem = _pR_Info.lItemList[i];
			
			if (stItem.nCode == 1 && stItem.bUse == true)
				_bUse_Lock = true;
			if (stItem.nCode == 2 && stItem.bUse == true)
				_bUse_AnteX2 = true;
			if (stItem.nCode == 5 && stItem.bUse == true)
				_bUse_AnteX3 = true;
			if (stItem.nCode == 6 && stItem.bUse == true)
				_bUse_AnteX5 = true;
			if (stItem.nCode == 7 && stItem.bUse == true)
			{
				// Code 7 sets the super-room flag and forces the lock flag as well.
				_bUse_SuperRoom = true;
				_bUse_Lock = true;							/*!< 슈퍼방 만들기의 경우 강제로 LOCK 처리 */
			}
			if (stItem.nCode == 11 && stItem.bUse == true)
				_bUse_IpBlock = true;
		}
	}
	
	
	
	/** @brief	입력된 데이터로 방 정보 셋팅
	 * @return	void
	 */
	public void Show()
	{
		// 아이템 제거
		Transform trRoot		= ugRoot.transform;
		// GetComponentsInChildren returns trRoot itself at index 0, so the loop stops at 1 and
		// keeps the grid root.
		Transform[] trChildren	= trRoot.GetComponentsInChildren<Transform>(true);
		for(int j = trChildren.Length-1; j > 0; --j ) 
			DestroyObject(trChildren[j].gameObject);
		trRoot.DetachChildren();	// 제거는 프레임 끝에 되므로 지금 그리드에서 뺀다.
		
		
		// 베팅 금액 항목 보이기
		_pR_Info.csANTE.setLevel( _stInfo.nChLevel );
		// setLevel primes the ante table for the player's channel level before the count, default
		// and amounts are read from it.
		int nCount = 0;
		long n64Max = 0;
		long n64Default		= _pR_Info.csANTE.get_Default();
		
		
		// 산적한테서 상극은 최대 금액으로 설정됨.
		if (_stInfo.nPlatinum == 1)				//nGrdae->nPlatinum, nGrdae = 1(platinum)
		{		
			int n_Default	= 0;
			nCount			= _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref n_Default);		
			// Indexes run from the highest down to 0. A button is made only when _input_EntryMoney
			// accepts the index, and n64Max ends as the largest amount that got a button.
			for (int i=nCount-1; i>=0; --i)
			{
				if (_input_EntryMoney(i, _stInfo.nChLevel))
				{
					string szAnte = string.Empty;
					long n64Ante = _pR_Info.csANTE.getAnte_char(i, ref szAnte);
					
					GameObject obj = NGUITools.AddChild(ugRoot.gameObject, pfITEM);
					obj.name = "ITEM_ANTI" + szAnte;
					obj.transform.parent = trRoot;
					
					UILabel ulItem = obj.GetComponentInChildren<UILabel>();												
					// Zero shows the zero-ante text with no icon. Amounts below 100 show their
					// table string with a silver icon. From 100 up the label shows n64Ante/100
					// with a gold icon, so 2500 shows GetMoneyString(25), and integer division
					// drops the remainder, so 250 shows as 2.
					if (n64Ante == 0L)
					{
						ulItem.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);		
						UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						uSprGold.enabled = false;
					}
					else
					{
						UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						if (n64Ante < 100)
						{
							ulItem.text = szAnte;
							uSprGold.spriteName =  "i_silver";
						}
						else
						{
							ulItem.text = gPTBuffer.GetMoneyString(n64Ante/100);
							uSprGold.spriteName =  "i_gold";
						}

						// The icon moves to the label's right edge: label x plus half its scaled
						// width. The label then shifts left by half the icon's scale, so the pair
						// sits about the label's former centre.
						uSprGold.transform.localPosition = new Vector3(ulItem.transform.localPosition.x + ulItem.relativeSize.x*ulItem.transform.localScale.x/2.0f, ulItem.transform.localPosition.y, ulItem.transform.localPosition.z);	
						ulItem.transform.localPosition = new Vector3(ulItem.transform.localPosition.x - uSprGold.transform.localScale.x/2.0f, ulItem.transform.localPosition.y, ulItem.transform.localPosition.z);	
					}
					
					// Clicks are sent to this dialog. The ITEM_ANTI fields carry the amount and
					// string that OnSELECTANTI and _set_Default read back.
					UIButtonMessage ubMsg = obj.GetComponent<UIButtonMessage>();
					ubMsg.target = this.gameObject;
					ITEM_ANTI uiItem = obj.GetComponent<ITEM_ANTI>();
					uiItem._nAntiMoney = n64Ante;
					uiItem._szAntiMoney = szAnte;
					
					if (n64Max < n64Ante)
					{
						n64Max = n64Ante;
					}
				}
			}
			
			
			// platinum 일때는 (베팅가능금액 / "default값") 가지고 결정을 함
			
			if (gPTBuffer.stMyInfo.n64Money == 0)
			{
				// With no money the zero ante is chosen; otherwise the smaller of the table
				// default and n64Max is chosen. For example, with a default of 1000 and a largest
				// affordable button of 500, the 500 button is highlighted. If no button matches,
				// none is highlighted and the previous selection stays.
				_set_Default(0);
			}
			else
			{
				if (n64Max < n64Default)
				{
					_set_Default(n64Max);
				}
				else
				{
					// 디폴트값(100) 수정
					_set_Default(n64Default);
				}

			}
		}
		else {
			
			int n_Default	= 0;
			nCount			= _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref n_Default);
			for (int i=nCount-1; i>=0; --i)
			{
				if (_input_EntryMoney(i, _stInfo.nChLevel))
				{
					string szAnte = string.Empty;
					long n64Ante = _pR_Info.csANTE.getAnte_char(i, ref szAnte);
					
					GameObject obj = NGUITools.AddChild(ugRoot.gameObject, pfITEM);
					obj.name = "ITEM_ANTI" + szAnte;
					obj.transform.parent = trRoot;
					
					UILabel ulItem = obj.GetComponentInChildren<UILabel>();												
					if (n64Ante == 0)
					{
						ulItem.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);		
						UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						uSprGold.enabled = false;
					}
					else
					{
						UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						if (n64Ante < 100)
						{
							ulItem.text = szAnte;
							uSprGold.spriteName =  "i_silver";
						}
						else
						{
							ulItem.text = gPTBuffer.GetMoneyString(n64Ante/100);
							uSprGold.spriteName =  "i_gold";
						}

						uSprGold.transform.localPosition = new Vector3(ulItem.transform.localPosition.x + ulItem.relativeSize.x*ulItem.transform.localScale.x/2.0f, ulItem.transform.localPosition.y, ulItem.transform.localPosition.z);	
						ulItem.transform.localPosition = new Vector3(ulItem.transform.localPosition.x - uSprGold.transform.localScale.x/2.0f, ulItem.transform.localPosition.y, ulItem.transform.localPosition.z);	
					}
					
					UIButtonMessage ubMsg = obj.GetComponent<UIButtonMessage>();
					ubMsg.target = this.gameObject;
					ITEM_ANTI uiItem = obj.GetComponent<ITEM_ANTI>();
					uiItem._nAntiMoney = n64Ante;
					uiItem._szAntiMoney = szAnte;
					
					if (n64Max < n64Ante)
					{
						n64Max = n64Ante;
					}
				}
			}
			
			// Same default rule as the platinum branch above.
			if (gPTBuffer.stMyInfo.n64Money == 0)
			{
				_set_Default(0);
			}
			else
			{
				if (n64Max < n64Default)
				{
					_set_Default(n64Max);
				}
				else
				{
					// 디폴트값(100) 수정
					_set_Default(n64Default);
				}
			}
		}
		
		// Reposition lays the newly added buttons out in the grid.
		ugRoot.Reposition();
		
		
		// Each Show resets the rule to mission.
		_nCurSelRule = 1;
		SwitchTraditionOrMission(false);
	}

	
	
	/** @brief	베팅 가능 금액 체크
	 * @param   nNo 	[IN] level에 따라 인덱스
	 * @param   nChLevel [IN] 채널 레벨
	 * @return 	true : 베팅가능, false : 베팅불가 
	 */
	private bool _input_EntryMoney(int nNo, int nChLevel)
	{
		// Looks up the amount at index nNo, then compares it with the amount of every button
		// already in the grid, turning each button's string back into an index with
		// check_Ante_char. A match returns false, so each amount gets only one button; otherwise
		// check_entry against the player's money decides.
		long n64Money = 0;
		n64Money = _pR_Info.csANTE.getAnte(nChLevel, nNo, ref n64Money);		
		
		// 스트링을 보고 돈 출력함.
		string szAnte = string.Empty;
		// Only buttons added in the current Show are found, because Show detached the old ones
		// first.
		ITEM_ANTI[] uiAnte = this.ugRoot.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI uiItem in uiAnte)
		{	
			szAnte = uiItem._szAntiMoney;
			
			long n64Money2			= 0;
			int nAnte_char			= _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnte);
			long n64Ante			= _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nAnte_char, ref n64Money2);
			
			// 같은 돈 있으면 PASS
			if (n64Ante == n64Money)
			{
				return false;	
			}
		}
		
		// 내 돈이 베팅금액보다 더 크면 무조껀 ok
		return _pR_Info.csANTE.check_entry(_stInfo.n64Money, n64Money);
	}
	
	
	
	/** @brief	디폴트 값 셋팅
	 * @param   nDefaulMoney 	default값
	 * @return 	void
	 */
	private void _set_Default(long nDefaulMoney)
	{
		// Each button's string is resolved back to an amount. The button equal to nDefaulMoney is
		// highlighted and becomes the current selection, and every other button is cleared.
		ITEM_ANTI[] uiAnte = this.ugRoot.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		string szAnte = string.Empty;
		foreach(ITEM_ANTI uiItem in uiAnte)
		{	
			szAnte = uiItem._szAntiMoney;
			
			long n64Money			= 0;
			int nAnte_char			= _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnte);
			long n64Ante			= _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nAnte_char, ref n64Money);
			if (n64Ante == nDefaulMoney)
			{
				uiItem.set_Default(true);
				_nCurSelAnti = uiItem._nAntiMoney;
				_szCurSelAnti = uiItem._szAntiMoney;
			}
			else
			{
				uiItem.set_Default(false);
			}
		}
		
	}
	
	
	
	// val = true = > 전통방
	// val = false= > 미션방
	private void SwitchTraditionOrMission(bool bTradition) {
		if (bTradition == true)
		{
			ussTradition.spriteName = "b_makeblue";
			ussMission.spriteName = "b_blue_off";		
		}
		else
		{
			ussTradition.spriteName = "b_blue_off";
			ussMission.spriteName = "b_makeblue";		
		}
	}
	
	
	
	private void OnSELECTANTI(GameObject obj)
	{
		// Selection is matched by amount, so every button with the clicked amount is highlighted
		// and all others are cleared.
		ITEM_ANTI uiItem = obj.GetComponent<ITEM_ANTI>();
		_nCurSelAnti = uiItem._nAntiMoney;
		_szCurSelAnti = uiItem._szAntiMoney;

		ITEM_ANTI[] uiAnte = this.ugRoot.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		
		foreach(ITEM_ANTI uiItem1 in uiAnte)
		{	
			if (uiItem1._nAntiMoney == _nCurSelAnti)	 {
				uiItem1.set_Default(true);	
			}
			else {
				uiItem1.set_Default(false);
			}
		}
	}
	
	
	
	private void OnTRADITION()
	{
		_nCurSelRule = 0;
		SwitchTraditionOrMission(true);
	}
	
	
	
	private void OnMISSION()
	{
		_nCurSelRule = 1;
		SwitchTraditionOrMission(false);
	}
	
	
	
	private void OnUSERSCHANGE()
	{
	}
	
	
	
	// 목표 인원수를 int 형으로 가져옴
	private int GetRoomOptionUsers ()
	{
		// Starts at gPTBuffer.MAX_USER. A non-null popup label is parsed with Convert.ToInt32,
		// which throws on text that isn't an integer. Results under 2 are raised to 2, so "1"
		// gives 2.
		int nMaxValue  = gPTBuffer.MAX_USER;
		
		if (_scFilterUsers.textLabel.text != null)
		{
			
			nMaxValue = System.Convert.ToInt32(_scFilterUsers.textLabel.text);			
		}
		
		if (nMaxValue < 2)
			nMaxValue = 2;
		
		return nMaxValue;
	}
	
	
	
	private void OnCLOSE()
	{
		EnableWindow(false);
	}
	
	
	
	private void OnOK()
	{
		// A password of 1 to 4 characters makes a private room. A longer one shows an error, sends
		// nothing and keeps the dialog open. An empty field makes an open room.
		if (uiPassword.text.Length > 0)
		{
			if (uiPassword.text.Length > 4)
			{
				PANMsgBox.Instance.MessageBox(string.Empty,LTEXTMSG.get(LTEXTMSGIDX.ROOM_ERR_INPUT_PW));
				return ;
			}
			_pR_Info.bOpen = false;
			_pR_Info.szPrivateNo = uiPassword.text;
		}
		else
		{
			_pR_Info.bOpen = true;
		}
		// 베팅금액
		string szAnty = _szCurSelAnti;
		// The selected string becomes a table index, the index becomes an amount, and the amount
		// is turned back into the index stored in nRule4.
		_pR_Info.nRule4		= _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnty);
		_pR_Info.nMoney		= _pR_Info.csANTE.getAnte(_pR_Info.nRule4, ref _pR_Info.nMoney);
		_pR_Info.nRule4		= _pR_Info.csANTE.get_IDX(_pR_Info.nMoney);
		
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		
		_pR_Info.nRule1		= _nCurSelRule;														/*!< 전통/미션 */
		// nRule5 is 0 for an open room and 1 for a private one.
		_pR_Info.nRule5		= _pR_Info.bOpen ? 0 : 1;
		_pR_Info.bIpblock	= false;															/*!< 아이피 블록 사용 */
		
		
		// 목표 인원수
		_pR_Info.nMaxUser = GetRoomOptionUsers();
		
		gPTBuffer.req_MakeRoom(_pR_Info);
		
		
		// 창닫기		
		_pR_Info.clear(true);
		EnableWindow(false);
	}
	
	
	
	private void OnCANCEL()
	{
		EnableWindow(false);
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
			// Showing moves the dialog to z -30, fades the background from alpha 0 to 0.7 through
			// AniTickMgr and empties the password field. Hiding restores the position saved in
			// Awake.
			transform.localPosition = new Vector3(orgX, orgY, -30.0f);
			SetBlendWallScreen(0.0f);
			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.7f); 
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
			
			uiPassword.text = string.Empty;
		}
		else 
		{
			transform.localPosition = new Vector3(orgX, orgY, orgZ);
		}
		
		gameObject.SetActive(onOff);
	}
}
