/*
 * Runs the make-room dialog. set_Info stores the player info and room request and reads their item
 * flags; Show rebuilds the ante grid from csANTE and picks a default ante; the button handlers
 * change the selected ante, rule, player count and auto-bet choice. OnOK writes those choices into
 * _pR_Info, sends it through gPTBuffer.req_MakeRoom and hides the window. set_Info must run before
 * Show and OnOK, because both read _stInfo and _pR_Info.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class REC_DLG_MAKEROOM_VELLALIN : MonoBehaviour {
	public	static REC_DLG_MAKEROOM_VELLALIN Instance;

	public	UISprite			sprWScreen;

	public	UILabel				uOKLabel;
	public	UILabel				uCANCELLabel;
	public	UILabel				uMISSIONLabel;
	public	UILabel				uTRADLabel;
	public  UILabel             ul5PokerTradition;
	public  UILabel             ul5PokerMission;
	public	UILabel				ulTitle;
	public	UILabel				ulAnte;
	public	UILabel				ulRule;
	public  UILabel             ul5PokerRule;
	public	UILabel				ulMaxUser;
	public	UILabel             ulPassword;
	public	UIInput             uiPassword;
	public	UIButton			_scOk;
	public	UIButton			_scCancel;
	public	UISlicedSprite		ussTradition;
	public	UISlicedSprite		ussMission;
	public	UIGrid				_scAntiGrid;
	public	UIPopupList			_scFilterUsers;
	public  UIButton[]          ubAutoBets;
	public  UISlicedSprite[]    ussAutoBets;
	public  UILabel             ulOption5Text;

	/// <summary>
	/// Set by set_Info from the room request's active items; all start false on each call.
	/// </summary>
	private	bool				_bUse_Lock;
	private	bool				_bUse_AnteX2;
	private	bool				_bUse_AnteX3;
	private	bool				_bUse_AnteX5;
	private	bool				_bUse_SuperRoom;
	private	bool				_bUse_IpBlock;

	private	stMYINFO			_stInfo;
	private	stMAKEROOM			_pR_Info;

	/// <summary>
	/// Current ante choice as text and amount; _set_Default and OnSELECTANTI set them, and OnOK
	/// turns the text back into an ante index.
	/// </summary>
	private	string				_szCurSelAnti = string.Empty;
	private	long				_nCurSelAnti = 0;

	private	List<stITEM>		_lList = new List<stITEM>();

	/// <summary>
	/// 0 goes with the tradition button and poker mode 5, 1 with the mission button and mode 7;
	/// OnOK sends it as nRule4.
	/// </summary>
	private	int					_nCurSelRule = 1;

	/// <summary>
	/// Captured in Awake; EnableWindow restores this position when hiding and keeps x and y when
	/// showing.
	/// </summary>
	private float orgX;
	private float orgY;
	private float orgZ;

	/// <summary>
	/// Which of the two auto-bet buttons is chosen; OnOK sends nRule5 1 only for index 0.
	/// </summary>
	private int autobetIndex = 0;
	/// <summary>
	/// Poker mode, 5 or 7; GetRoomOptionUsers uses it for the minimum player count.
	/// </summary>
	private int pokerMode = 7;
	
	private void Awake() {
		Instance = this;

		orgX = this.transform.localPosition.x;
		orgY = this.transform.localPosition.y;
		orgZ = this.transform.localPosition.z;
	}
	
	void Start () {
		if(!Init()){
			Debug.Log(string.Format("REC_DLG_MAKEROOM : Start(), \tERROR Init()"));
		}
		EnableWindow(false);

		SetUIText();
	}
	
	bool Init() {
		Debug.Log("Initializing");
		SwitchTraditionOrMission(false);

		return true;
	}

	public	void	SetUIText()
	{
		uOKLabel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		uCANCELLabel.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		uTRADLabel.text		= LTEXTUI.get(LTEXTUIIDX.COMMON_T_5POKER);
		uMISSIONLabel.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_T_7POKER);

		ulTitle.text		= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_TITLE);
		ulAnte.text			= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_ANTE);
		ulRule.text			= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_RULE);
		ulMaxUser.text		= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_MAXUSER);
		ul5PokerRule.text   = LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_5POKERHIDDENRULE);
		ul5PokerTradition.text = LTEXTUI.get(LTEXTUIIDX.MAKEROOM_B_5POKEROPEN);
        ul5PokerMission.text = LTEXTUI.get(LTEXTUIIDX.MAKEROOM_B_5POKERHIDDEN);

		ulPassword.text		= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_PW);
	}

    /// <summary>
    /// Only indices 0 and 1 are touched, so ussAutoBets needs at least two entries.
    /// </summary>
    void SetAutoBetFocus(int index)
    {
        autobetIndex = index;
        for(int i=0; i<2; i++) {
            if (i == autobetIndex) {
                ussAutoBets[i].spriteName = "b_makeblue";
            }
            else {
                ussAutoBets[i].spriteName = "b_blue_off";
            }
        }
    }

    /// <summary>
    /// Off greys both auto-bet buttons. On highlights only the chosen one: the loop overrides the
    /// blue set on both just before, so with autobetIndex 1 button 0 ends grey and button 1 blue.
    /// The option text is enabled either way.
    /// </summary>
    void EnableOption5Card(bool onOff)
    {
        ulOption5Text.enabled = true;
        Debug.Log("EnableOption5Card, button entry = " + ubAutoBets.Length);
        if (onOff) {
            ussAutoBets[0].spriteName = "b_makeblue";
            ussAutoBets[1].spriteName = "b_makeblue";
        }
        else {
            ussAutoBets[0].spriteName = "b_blue_off";
            ussAutoBets[1].spriteName = "b_blue_off";
        }

        if (onOff) {
            for (int i = 0; i < 2; i++) {
                if (i == autobetIndex) {
                    ussAutoBets[i].spriteName = "b_makeblue";
                }
                else {
                    ussAutoBets[i].spriteName = "b_blue_off";
                }
            }
        }
    }

    /// <summary>
    /// pokerMode is set first so GetRoomOptionUsers applies the new minimum. Mode 7 offers 5 down
    /// to 2 players, any other mode 5 down to 3; the current count is kept if allowed, otherwise
    /// raised, e.g. 2 players in mode 5 become 3.
    /// </summary>
    void SetAutoBetMode(int mode)
    {
        pokerMode = mode;

        if (pokerMode == 7) {
            EnableOption5Card(false);
            int users = GetRoomOptionUsers();
            _scFilterUsers.items.Clear();
            _scFilterUsers.items.Add("5");
            _scFilterUsers.items.Add("4");
            _scFilterUsers.items.Add("3");
            _scFilterUsers.items.Add("2");
            if (users < 2)
                users = 2;
            _scFilterUsers.selection = users.ToString();
        }
        else {
            EnableOption5Card(true);
            int users = GetRoomOptionUsers();
            _scFilterUsers.items.Clear();
            _scFilterUsers.items.Add("5");
            _scFilterUsers.items.Add("4");
            _scFilterUsers.items.Add("3");
            if (users < 3)
                users = 3;
            _scFilterUsers.selection = users.ToString();
        }
    }
	
	void SwitchTraditionOrMission(bool bTradition)
    {
		if(bTradition){
			ussTradition.spriteName = "b_makeblue";
			ussMission.spriteName = "b_blue_off";
		}else{
			ussTradition.spriteName = "b_blue_off";
			ussMission.spriteName = "b_makeblue";
		}
	}

	/// <summary>
	/// Flags are reset, then each item with bUse set switches one on by code: 1 lock, 2, 5 and 6
	/// the ante X2, X3 and X5 flags, 7 the super-room flag plus lock, 11 IP block. Other codes are
	/// ignored.
	/// </summary>
	public	void	set_Info(stMYINFO pInfo, ref stMAKEROOM pR_Info)
	{
		_stInfo = pInfo;
		_pR_Info = pR_Info;

		_bUse_Lock = false;
		_bUse_AnteX2 = false;
		_bUse_AnteX3 = false;
		_bUse_AnteX5 = false;
		_bUse_SuperRoom = false;
		_bUse_IpBlock = false;

		for(int i=0; i<_pR_Info.lItemList.Count; i++)
		{
			stITEM	pItem = _pR_Info.lItemList[i];

			if(pItem.nCode == 1 && pItem.bUse)
				_bUse_Lock = true;
			if(pItem.nCode == 2 && pItem.bUse)
				_bUse_AnteX2 = true;
			if(pItem.nCode == 5 && pItem.bUse)
				_bUse_AnteX3 = true;
			if(pItem.nCode == 6 && pItem.bUse)
				_bUse_AnteX5 = true;
			if(pItem.nCode == 7 && pItem.bUse){
				_bUse_SuperRoom = true;
				_bUse_Lock = true;
			}
			if(pItem.nCode == 11 && pItem.bUse)
				_bUse_IpBlock = true;
		}
	}

	public	void	Show() {
		int			nCount = 0;
		// GetComponentsInChildren includes pTr itself at index 0, so the loop stops before it and
		// removes only the rows.
		Transform	pTr = transform.FindChild("PANEL_ANTILIST/Grid").transform;
		Transform[]	pChildTr = pTr.GetComponentsInChildren<Transform>(true);
		for(int idx=pChildTr.Length-1; idx>0; --idx) {
			DestroyObject(pChildTr[idx].gameObject);
		}
		// Destroy waits for the frame's end, so the old rows leave the grid now.
		pTr.DetachChildren();
		
		// The ante table is set to the channel level before its entries are counted and read.
		_pR_Info.csANTE.setLevel(_stInfo.nChLevel);
		int nDefaultAnteCount = 0;
		long nMaxAnteMoney = 0;
		long nDefaultAnteMoney = _pR_Info.csANTE.get_Default();
		if(_stInfo.nPlatinum==1) {
			int nPlatinumCount = 0;
			nDefaultAnteCount = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nPlatinumCount);
			// Walks ante indices from last to first; _input_EntryMoney drops amounts already
			// listed and ones the player cannot enter.
			for(int nAnti=nDefaultAnteCount-1; nAnti>=0; nAnti--) {
				bool bEntry = _input_EntryMoney(nAnti, _stInfo.nChLevel);
				if(bEntry) {
					string	szAnti = string.Empty;
					long	nAnti_Money = _pR_Info.csANTE.getAnte_char(nAnti, ref szAnti);
		
					GameObject	obj				= Instantiate(Resources.Load("Prefab/ITEM_ANTI")) as GameObject;
					obj.name = "ITEM_ANTI" + szAnti;
					obj.transform.parent = pTr;
					obj.transform.localPosition = new Vector3(0, 0, 0);
					obj.transform.localScale = new Vector3(1, 1, 1);
					UILabel	ulMoney	= obj.GetComponentInChildren<UILabel>();
					// Zero shows the zero-ante text with no coin mark; below 100 the raw text
					// shows with the silver mark; from 100 up the amount divided by 100 is
					// formatted with the gold mark, e.g. 2500 shows GetMoneyString(25).
					if(nAnti_Money == 0) {
						ulMoney.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);
						
						UISprite usGoldMark = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						usGoldMark.enabled = false;
					}else {
						UISprite usGoldMark = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						if(nAnti_Money < 100) {
							ulMoney.text = szAnti;
							usGoldMark.spriteName = "i_silver";
						}else {
							ulMoney.text = gPTBuffer.GetMoneyString(nAnti_Money/100);
							usGoldMark.spriteName = "i_gold";
						}
						
						// Puts the mark at the label's right edge, then moves the label left by
						// half the mark's scale: a label at x 0, 40 wide, scale 1, with a mark of
						// scale 16 gives mark x 20 and label x -8.
						usGoldMark.transform.localPosition = new Vector3(ulMoney.transform.localPosition.x + ulMoney.relativeSize.x * ulMoney.transform.localScale.x / 2, ulMoney.transform.localPosition.y, 0);
						ulMoney.transform.localPosition = new Vector3(ulMoney.transform.localPosition.x - usGoldMark.transform.localScale.x / 2, ulMoney.transform.localPosition.y, ulMoney.transform.localPosition.z);
					}
					
					// Row click messages are aimed at this dialog; the ITEM_ANTI fields set below
					// are what the selection code reads.
					UIButtonMessage		sBtnMsg		= obj.GetComponent<UIButtonMessage>();
					sBtnMsg.target = gameObject;
					ITEM_ANTI pItemInfo = obj.GetComponent<ITEM_ANTI>();
					pItemInfo._nAntiMoney = nAnti_Money;
					pItemInfo._szAntiMoney = szAnti;
					
					if(nMaxAnteMoney < nAnti_Money)
						nMaxAnteMoney = nAnti_Money;
					nCount++;
				}
			}
			
			// With no money the default is the ante equal to 0; otherwise it is the configured
			// default, lowered to the largest listed ante if above it, e.g. default 1000 with a
			// top row of 500 selects 500.
			if(gPTBuffer.stMyInfo.n64Money == 0)
			{
				_set_Default(0);
			}else
			{
				if(nMaxAnteMoney < nDefaultAnteMoney)
				{
					_set_Default(nMaxAnteMoney);
				}else
				{
					_set_Default(nDefaultAnteMoney);
				}
			}
		}else {
			int nCnlCount = 0;
			nDefaultAnteCount = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nCnlCount);
			for(int nAnti=nDefaultAnteCount-1; nAnti>=0; nAnti--) {
				bool bEntry = _input_EntryMoney(nAnti, _stInfo.nChLevel);
				if(bEntry) {
					string	szAnti = string.Empty;
					long	nAnti_Money = _pR_Info.csANTE.getAnte_char(nAnti, ref szAnti);
					
					GameObject	obj				= Instantiate(Resources.Load("Prefab/ITEM_ANTI")) as GameObject;
					obj.name = "ITEM_ANTI" + szAnti;
					obj.transform.parent = pTr;
					obj.transform.localPosition = new Vector3(0, 0, 0);
					obj.transform.localScale = new Vector3(1, 1, 1);
					UILabel	ulMoney	= obj.GetComponentInChildren<UILabel>();
					if(nAnti_Money == 0) {
						ulMoney.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);
						
						UISprite usGoldMark = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						usGoldMark.enabled = false;
					}else {
						UISprite usGoldMark = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						if(nAnti_Money < 100) {
							ulMoney.text = szAnti;
							usGoldMark.spriteName = "i_silver";
						}else {
							ulMoney.text = gPTBuffer.GetMoneyString(nAnti_Money/100);
							usGoldMark.spriteName = "i_gold";
						}
						
						usGoldMark.transform.localPosition = new Vector3(ulMoney.transform.localPosition.x + ulMoney.relativeSize.x * ulMoney.transform.localScale.x / 2, ulMoney.transform.localPosition.y, 0);
						ulMoney.transform.localPosition = new Vector3(ulMoney.transform.localPosition.x - usGoldMark.transform.localScale.x / 2, ulMoney.transform.localPosition.y, ulMoney.transform.localPosition.z);
					}
					
					UIButtonMessage		sBtnMsg		= obj.GetComponent<UIButtonMessage>();
					sBtnMsg.target = gameObject;
					ITEM_ANTI pItemInfo = obj.GetComponent<ITEM_ANTI>();
					pItemInfo._nAntiMoney = nAnti_Money;
					pItemInfo._szAntiMoney = szAnti;
					
					if(nMaxAnteMoney < nAnti_Money)
						nMaxAnteMoney = nAnti_Money;
					nCount++;
				}
			}
			
			if(gPTBuffer.stMyInfo.n64Money == 0)
			{
				_set_Default(0);
			}else
			{
				if(nMaxAnteMoney < nDefaultAnteMoney)
				{
					_set_Default(nMaxAnteMoney);
				}else
				{
					_set_Default(nDefaultAnteMoney);
				}
			}
		}

		// Grid reposition
		_scAntiGrid.Reposition();

		// Each Show resets the rule to tradition and the mode to 5.
		_nCurSelRule = 0;
		SwitchTraditionOrMission(true);
        SetAutoBetMode(5);
	}

	/// <summary>
	/// The candidate amount is compared with each row already in the grid, each row resolved from
	/// text to index to amount; a match returns false so no amount is listed twice. Only rows added
	/// in this Show are compared. Otherwise check_entry decides from the player's money.
	/// </summary>
	bool	_input_EntryMoney(int nNo, int nChLevel) {
		long	nAnte = 0;
		nAnte = _pR_Info.csANTE.getAnte(nChLevel, nNo, ref nAnte);

		int	nChildCnt = _scAntiGrid.gameObject.transform.childCount;
		string	szChange = string.Empty;
		ITEM_ANTI[]	items = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI pItem in items)
		{
			szChange = pItem._szAntiMoney;

			long	nChangeAnte = 0;
			long	nChangeMoney = 0;
			int		nIndex	= _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szChange);
			nChangeMoney = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nIndex, ref nChangeAnte);
			if(nChangeMoney == nAnte) {
				return false;
			}
		}

		return _pR_Info.csANTE.check_entry(_stInfo.n64Money, nAnte);
	}
	
	/// <summary>
	/// Highlights rows whose resolved amount equals nDefaulMoney and stores that row as the
	/// selection; other rows turn grey. If no row matches, the previous selection stays.
	/// </summary>
	void	_set_Default(long nDefaulMoney) {
		string	szChange = string.Empty;
		ITEM_ANTI[]	items = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI pItem in items)
		{
			szChange = pItem._szAntiMoney;

			long	nChangeAnte = 0;
			long	nChangeMoney = 0;
			int		nIndex	= _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szChange);
			nChangeMoney = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nIndex, ref nChangeAnte);
			if(nChangeMoney == nDefaulMoney) {
				pItem.set_Default(true);
				_nCurSelAnti = pItem._nAntiMoney;
				_szCurSelAnti = pItem._szAntiMoney;
			}else{
				pItem.set_Default(false);
			}
		}
	}

	/// <summary>
	/// Matches rows by their stored amount, not by resolving the text as _set_Default does.
	/// </summary>
	void	OnSELECTANTI(GameObject obj) {
		ITEM_ANTI	pAnti = obj.GetComponent<ITEM_ANTI>();
		_nCurSelAnti = pAnti._nAntiMoney;
		_szCurSelAnti = pAnti._szAntiMoney;

		ITEM_ANTI[]	items = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI pItem in items)
		{
			if(pItem._nAntiMoney == _nCurSelAnti)
			{
				pItem.set_Default(true);
			}else{
				pItem.set_Default(false);
			}
		}
	}

	/// <summary>
	/// Tradition sets rule 0 and mode 5, mission rule 1 and mode 7; SetAutoBetMode also rebuilds
	/// the player list.
	/// </summary>
	void OnTRADITION() {
		_nCurSelRule = 0;
		SwitchTraditionOrMission(true);
        SetAutoBetMode(5);
	}
	
	void OnMISSION() {
		_nCurSelRule = 1;
		SwitchTraditionOrMission(false);
        SetAutoBetMode(7);
	}

    /// <summary>
    /// Starts from gPTBuffer.MAX_USER, takes the shown selection if its text is not null, then
    /// raises it to 3 in mode 5 or to 2 otherwise, so "2" in mode 5 gives 3. Convert.ToInt32 throws
    /// FormatException on empty or non-numeric text.
    /// </summary>
    int GetRoomOptionUsers()
    {
        int nUsers = gPTBuffer.MAX_USER;

        if (_scFilterUsers.textLabel.text != null)
        {
            nUsers = Convert.ToInt32(_scFilterUsers.textLabel.text);
        }

        if (pokerMode == 5)
        {
            if (nUsers < 3)
                nUsers = 3;
        }
        else
        {
            if (nUsers < 2)
                nUsers = 2;
        }

        return nUsers;
    }
	
	void OnCLOSE() {
		EnableWindow(false);
	}
	
	/// <summary>
	/// A password of 1 to 4 characters makes the room private with that number; a longer one shows
	/// an error and returns before anything is sent; none leaves the room open.
	/// </summary>
	void OnOK() {
		if(uiPassword.text.Length > 0)
		{
			if (uiPassword.text.Length > 4)
			{
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ROOM_ERR_INPUT_PW));
				return;
			}

 			_pR_Info.bOpen = false;
			_pR_Info.szPrivateNo = uiPassword.text;
		}else
		{
			_pR_Info.bOpen = true;
		}

		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		string szAnteString = _szCurSelAnti;

		Debug.Log("MAKEROOM SelAnte : " + szAnteString);
		
		// The selected text becomes an index, the index an amount in nMoney, and that amount the
		// final nRule1, so nRule1 comes from get_IDX.
		_pR_Info.nRule1 = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnteString); 
		_pR_Info.nMoney = _pR_Info.csANTE.getAnte(_pR_Info.nRule1, ref _pR_Info.nMoney);
		_pR_Info.nRule1 = _pR_Info.csANTE.get_IDX(_pR_Info.nMoney);

		Debug.Log("MAKEROOM Check Ante : " + _pR_Info.nMoney.ToString());
		Debug.Log("MAKEROOM   IDX Ante : " + _pR_Info.nRule1.ToString());
		
		_pR_Info.nRule2 = 0;
		
        if (pokerMode == 7 && _pR_Info.nRule2 > 0)
        {
            _pR_Info.nRule2++;
        }


		_pR_Info.nRule3	= 0;
		_pR_Info.nRule4	= _nCurSelRule;

        // Auto-bet index 0 sends nRule5 1, index 1 sends 0.
        if (autobetIndex != 0)
            _pR_Info.nRule5 = 0;
		
        else {
            _pR_Info.nRule5 = 1;
        }

		// Rule 1 overrides both: the room is sent open with nRule5 0 even if a password was typed.
		if(_nCurSelRule == 1)
        {
			_pR_Info.bOpen = true;
			_pR_Info.nRule5 = 0;
		}

		_pR_Info.bIpblock = false;

		_pR_Info.nMaxUser = GetRoomOptionUsers();

		gPTBuffer.req_MakeRoom(_pR_Info);
		_pR_Info.clear(true);
		EnableWindow(false);
	}
	
	void OnCANCEL() {
		EnableWindow(false);
	}
	
	void	SetBlendWallScreen(float blend) {
		sprWScreen.color = new Color(1,1,1,blend);
	}

	/// <summary>
	/// EnableWindow schedules this by name through UTIL_TimeCallBack, so renaming it breaks that
	/// call.
	/// </summary>
	void UpdateButton()
    {
		if(_nCurSelRule == 0) {
			SwitchTraditionOrMission(true);
            SetAutoBetMode(5);
		}else {
			SwitchTraditionOrMission(false);
            SetAutoBetMode(7);
		}
	}

	/// <summary>
	/// Showing sets z to -30, starts the backdrop at alpha 0 and hands it to AniTickMgr with a 0 to
	/// 0.7 blend, and clears the password; hiding restores the Awake position. SetActive comes last
	/// in both cases.
	/// </summary>
	public	void	EnableWindow(bool onOff) {
		if(onOff) {
			this.transform.localPosition = new Vector3(orgX, orgY, -30);
			SetBlendWallScreen(0);
			
			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
			AniTickMgr.Instance.UTIL_TimeCallBack(gameObject, "UpdateButton", 0, 0.1f);

			uiPassword.text = string.Empty;
		}else {
			this.transform.localPosition = new Vector3(orgX, orgY, orgZ);
		}
		gameObject.SetActive(onOff);
	}

    void OnAutoBet0()
    {
        SetAutoBetFocus(0);
    }

    void OnAutoBet1()
    {
        SetAutoBetFocus(1);
    }

    void OnAutoBet2()
    {
    }

    void OnAutoBet3()
    {
    }
}
