/*
 * A Unity dialog for making a room: `set_Info` loads the player info and the room record, and
 * `Show` rebuilds a grid of ante buttons and picks a default one. The dialog's handlers then track
 * the chosen ante, the rule and the attach option. `OnOK` writes them into the room record, sends
 * it with `gPTBuffer.req_MakeRoom` and hides the window. `set_Info` has to run before `Show` and
 * `OnOK`, since both read `_stInfo` and `_pR_Info`.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class REC_DLG_MAKEROOM_PHOM : MonoBehaviour 
{
#region UI Members

	/// <summary>
	/// Assigned in `Awake`, so it refers to whichever instance woke last.
	/// </summary>
	public static REC_DLG_MAKEROOM_PHOM		Instance		= null;

	public UISprite							sprWScreen		= null;
	public UILabel							uOKLabel		= null;
	public UILabel							uCANCELLabel	= null;
	public UILabel							uMISSIONLabel	= null;
	public UILabel							uTRADLabel		= null;

	public UILabel         ulTitle  = null;
	public UILabel 			ulAnte  = null;
	public UILabel          ulRule   = null;
	public UILabel          ulMaxUser = null;
	public UILabel          ulPassword = null;
	public UIInput          uiPassword = null;
	public UILabel          ulHeart = null;

	public UICheckbox		ucbAll = null;


		
	public UIPopupList		_scFilterUsers = null;

	public UIButton			_scOk = null;
	public UIButton			_scCancel = null;

	public UISlicedSprite	ussTradition = null;
	public UISlicedSprite	ussMission = null;

	public UIGrid			_scAntiGrid = null;
	
	List<stITEM>			_lList = new List<stITEM>();
	
	bool					_bUse_Lock = false;
	bool					_bUse_AnteX2 = false;
	bool					_bUse_AnteX3 = false;
	bool					_bUse_AnteX5 = false;
	bool					_bUse_SuperRoom = false;
	bool					_bUse_IpBlock = false;

	/// <summary>
	/// Both are filled by `set_Info`; the ante table `csANTE` inside `_pR_Info` drives every ante
	/// lookup below.
	/// </summary>
	stMYINFO				_stInfo;
	stMAKEROOM				_pR_Info;
	
	/// <summary>
	/// The current ante choice, written by `_set_Default` and `OnSELECTANTI`. `OnOK` turns the
	/// string form back into a table index.
	/// </summary>
	string					_szCurSelAnti = string.Empty;
	int						_nCurSelRule = 1;
	int						_nCurSelRuleAttach = 1;
	long					_nCurSelAnti = 0;
	#endregion

	#region Start / Update

	/// <summary>
	/// The starting position is kept so that `EnableWindow(false)` can restore the z that
	/// `EnableWindow(true)` replaces with -30.
	/// </summary>
	float orgX;
	float orgY;
	float orgZ;
	void Awake()
	{
		Instance = this;
		orgX = transform.localPosition.x;
		orgY = transform.localPosition.y;
		orgZ = transform.localPosition.z;
	
	}
	
	void Start()
	{
		if (!Init())
        {
            Debug.Log("REC_DLG_MAKEROOM_PHOM : Start(), \tERROR Init()");
        }
		
		// The dialog starts hidden until `EnableWindow(true)` is called.
		EnableWindow(false);
		SetUIText();
	}

	public void SetUIText () 
	{
		uOKLabel.text 						= LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		uCANCELLabel.text 					= LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		uTRADLabel.text 					= LTEXTUI.get(LTEXTUIIDX.COMMON_T_ATTACHMINE_PHOM);
		uMISSIONLabel.text 					= LTEXTUI.get(LTEXTUIIDX.COMMON_T_ATTACHALL_PHOM);
		ulTitle.text 						= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_TITLE);
		ulAnte.text         				= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_ANTE);
		ulRule.text							= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_RULE);
		ulMaxUser.text						= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_MAXUSER);
		ulPassword.text						= LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_PW);
		ulHeart.text						= LTEXTUI.get(LTEXTUIIDX.COMMON_T_MISSION);
	}

    bool Init()
    {
		Debug.Log("Initializing");
		SwitchTraditionOrMission(false);
        return true;
    }

	/// <summary>
	/// The chosen side gets the "b_makeblue" sprite and the other gets "b_blue_off"; false
	/// highlights the mission button.
	/// </summary>
	void SwitchTraditionOrMission(bool bTradition)
	{      
		if( bTradition )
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
	
	/// <summary>
	/// Resets the item flags and then rescans the item list, so a duplicate item just sets a flag
	/// true again. `ANTE_SUPERROOM` also turns on the lock flag.
	/// </summary>
	public void set_Info(stMYINFO pInfo, ref stMAKEROOM pR_Info)
	{ 
		_stInfo 			= pInfo;
		_pR_Info = pR_Info;

		_bUse_Lock			= false;
		_bUse_AnteX2		= false;
		_bUse_AnteX3		= false;
		_bUse_AnteX5		= false;
		_bUse_SuperRoom 	= false;
		_bUse_IpBlock       = false;

		for( int i = 0; i < _pR_Info.lItemList.Count; i++ )
		{ 
			stITEM	pItem = _pR_Info.lItemList[i];
			if( pItem.nCode == (int)ITEM_IDX.ANTE_LOCK && pItem.bUse)
			{
				_bUse_Lock = true;
			}

			if( pItem.nCode == (int)ITEM_IDX.ANTE_X2 && pItem.bUse)
			{
				_bUse_AnteX2 = true;
			}
			if( pItem.nCode == (int)ITEM_IDX.ANTE_X3 && pItem.bUse)
			{
				_bUse_AnteX3 = true;
			}
			if( pItem.nCode == (int)ITEM_IDX.ANTE_X5 && pItem.bUse)
			{
				_bUse_AnteX5 = true;
			}
			
			if( pItem.nCode == (int)ITEM_IDX.ANTE_SUPERROOM && pItem.bUse ) 
			{ 
				_bUse_SuperRoom 	= true;
				_bUse_Lock 			= true;
			}
			if( pItem.nCode == (int)ITEM_IDX.ANTE_IPLESS && pItem.bUse )
			{ 
				_bUse_IpBlock = true;
			}
		}
	}
	
	/// <summary>
	/// Clears the ante grid, adds one row per ante the player may use, selects a default, and
	/// resets the rule and attach choices to 1 with mission highlighted.
	/// </summary>
	public void Show()
	{ 
		int nNo = 0;
		
		Transform pTr = transform.FindChild("PANEL_ANTILIST/Grid").transform;
		Transform[] pTrList = pTr.GetComponentsInChildren<Transform>(true);
		// `GetComponentsInChildren` puts the grid's own transform at index 0, so the loop stops
		// before it and destroys only the rows.
		for( int i = pTrList.Length - 1; i > 0; i-- )
		{ 
			DestroyObject(pTrList[i].gameObject);
		}
		// Destroy waits for the frame's end, so the old rows leave the grid now.
		pTr.DetachChildren();
		
		// The level is set before `get_Count` and `get_Default` are read from the table.
		_pR_Info.csANTE.setLevel(_stInfo.nChLevel);

		int nCount=0;		
		long nMaxAnte = 0;
		long nDefault = _pR_Info.csANTE.get_Default();
		
		if ( _stInfo.nPlatinum == 1 )
		{
			int nIdx = 0;
			nCount = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nIdx);	
			
			// Walks the table indexes from the highest down to 0.
			for( int i = nCount - 1; i >= 0; i-- )
			{ 
				// Skips indexes whose amount is already on the grid or which `check_entry` rejects
				// for the player's money.
				if( _input_EntryMoney(i, _stInfo.nChLevel))
				{
					string szAnte = string.Empty;
					long nMoney = _pR_Info.csANTE.getAnte_char(i, ref szAnte);
					
					GameObject pObj = ((UnityEngine.Object.Instantiate(Resources.Load("Prefab/ITEM_ANTI")) as GameObject));
					pObj.name = "ITEM_ANTI" + szAnte;
					pObj.transform.parent = pTr;
					pObj.transform.localPosition = new Vector3(0f, 0f, 0f);
					pObj.transform.localScale = new Vector3(1f, 1f, 1f);
	
					UILabel pLabel = pObj.GetComponentInChildren<UILabel>();
					// A zero ante shows a text label and hides the coin sprite.
					if( nMoney == 0 )
					{
						pLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);
						UISprite pSprite = pObj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						pSprite.enabled = false;
					}
					else
					{
						UISprite pSprite = pObj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						
						// Amounts under 100 show their table string with a silver icon. Larger
						// ones are divided by 100 with a gold icon, so 2500 is passed as 25 to
						// `GetMoneyString`.
						if( nMoney < 100 )
						{
							pLabel.text = szAnte;
							pSprite.spriteName = "i_silver";
						}
						else
						{
							pLabel.text = gPTBuffer.GetMoneyString(nMoney / 100);
							pSprite.spriteName = "i_gold";
						}
						
						// The coin goes at the label's right edge and the label then moves left by
						// half the coin's scale. For example, label x 0, relativeSize.x 2 and
						// scale 20 put the coin at 20; a coin scale of 16 then puts the label at
						// -8.
						pSprite.transform.localPosition = new Vector3(pLabel.transform.localPosition.x + (pLabel.relativeSize.x * pLabel.transform.localScale.x) / 2, pLabel.transform.localPosition.y, 0);

						pLabel.transform.localPosition = new Vector3(pLabel.transform.localPosition.x - pSprite.transform.localScale.x / 2, pLabel.transform.localPosition.y, pLabel.transform.localPosition.z);
					}
	
					UIButtonMessage pMessageOU = pObj.GetComponent<UIButtonMessage>();
					// Sends the row's button message to this dialog.
					pMessageOU.target = gameObject;
	
					ITEM_ANTI pItem = pObj.GetComponent<ITEM_ANTI>();
					pItem._nAntiMoney = nMoney;
					pItem._szAntiMoney = szAnte;
					
					// Keeps the largest amount shown, to cap the default below.
					if( nMaxAnte < nMoney )
					{
						nMaxAnte = nMoney;
					}
					
					nNo++;
				}
			}
			// With no money the default is 0. Otherwise it is the smaller of the table default and
			// the largest row, so a default of 1000 with a top row of 500 selects 500. If no row
			// matches, nothing is marked and the previous choice stays.
			if ( gPTBuffer.stMyInfo.n64Money == 0 )
			{ 
				_set_Default(0);
			}
			else
			{
				if( nMaxAnte < nDefault )
				{
					_set_Default(nMaxAnte);
				}
				else
				{
					_set_Default(nDefault);
				}
			}
		}
		else
		{
			int nIdx = 0;
			nCount = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nIdx);	
			
			for( int i = nCount - 1; i >= 0; i-- )
			{ 			
				if( _input_EntryMoney(i, _stInfo.nChLevel))
				{
					string szAnte = string.Empty;
					long nMoney = _pR_Info.csANTE.getAnte_char(i, ref szAnte);
					
					GameObject pObj = ((UnityEngine.Object.Instantiate(Resources.Load("Prefab/ITEM_ANTI")) as GameObject));
					pObj.name = "ITEM_ANTI" + szAnte;
					pObj.transform.parent = pTr;
					pObj.transform.localPosition = new Vector3(0f, 0f, 0f);
					pObj.transform.localScale = new Vector3(1f, 1f, 1f);
	
					UILabel pLabel = pObj.GetComponentInChildren<UILabel>();
					if( nMoney == 0 )
					{
						pLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);
						UISprite pSprite = pObj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						pSprite.enabled = false;
					}
					else
					{
						UISprite pSprite = pObj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
						
						if( nMoney < 100 )
						{
							pLabel.text = szAnte;
							pSprite.spriteName = "i_silver";
						}
						else
						{
							pLabel.text = gPTBuffer.GetMoneyString(nMoney / 100);
							pSprite.spriteName = "i_gold";
						}
						
						pSprite.transform.localPosition = new Vector3(pLabel.transform.localPosition.x + (pLabel.relativeSize.x * pLabel.transform.localScale.x) / 2, pLabel.transform.localPosition.y, 0);

						pLabel.transform.localPosition = new Vector3(pLabel.transform.localPosition.x - pSprite.transform.localScale.x / 2, pLabel.transform.localPosition.y, pLabel.transform.localPosition.z);
					}
	
					UIButtonMessage pMessageOU = pObj.GetComponent<UIButtonMessage>();
					pMessageOU.target = gameObject;
	
					ITEM_ANTI pItem = pObj.GetComponent<ITEM_ANTI>();
					pItem._nAntiMoney = nMoney;
					pItem._szAntiMoney = szAnte;
					
					if( nMaxAnte < nMoney )
					{
						nMaxAnte = nMoney;
					}
					
					nNo++;
				}
			}
			if ( gPTBuffer.stMyInfo.n64Money == 0 )
			{ 
				_set_Default(0);
			}
			else
			{
				if( nMaxAnte < nDefault )
				{
					_set_Default(nMaxAnte);
				}
				else
				{
					_set_Default(nDefault);
				}
			}
		}
		
		// Lays out the rows just added.
		_scAntiGrid.Reposition();
		
		_nCurSelRule = 1;
		_nCurSelRuleAttach = 1;

		SwitchTraditionOrMission(false);
	}
	
	/// <summary>
	/// Returns false when a row with the same amount as index `nNo` is already on the grid. It
	/// finds this by turning each row's string back into an index and an amount, so each amount
	/// appears once. Otherwise `check_entry` decides from the player's money.
	/// </summary>
	bool _input_EntryMoney(int nNo, int nChLevel)
	{
		long nMoneyAnte = 0;
		nMoneyAnte = _pR_Info.csANTE.getAnte(nChLevel, nNo, ref nMoneyAnte);
		int count = _scAntiGrid.gameObject.transform.childCount;
		string szAnte = string.Empty;
		ITEM_ANTI[] pItemOU_List = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI pItemOU in pItemOU_List)
		{
			szAnte = pItemOU._szAntiMoney;
			long nMoney2 = 0;
			int nIndx = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnte);
			long nMoney3 = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nIndx,ref nMoney2);
			if (nMoney3 == nMoneyAnte) 
			{ 
				return false;
			}
		}
		
		return _pR_Info.csANTE.check_entry(_stInfo.n64Money, nMoneyAnte);
	}
	
	/// <summary>
	/// Marks every row whose amount equals `nDefaulMoney`; if several match, the last one checked
	/// sets the current choice.
	/// </summary>
	void _set_Default(long nDefaulMoney)
	{
		string str = string.Empty;
		ITEM_ANTI[] pItemOU_List = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach(ITEM_ANTI pItemOU in pItemOU_List)
		{
			str = pItemOU._szAntiMoney;
			long nMoney2 = 0;
			int nIndx = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref str);
			long nMoney3 = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nIndx,ref nMoney2);
			if( nMoney3 == nDefaulMoney)
			{
				pItemOU.set_Default(true);
				_nCurSelAnti = pItemOU._nAntiMoney;
				_szCurSelAnti = pItemOU._szAntiMoney;
			}
			else
			{
				pItemOU.set_Default(false);
			}
		}
	}
	/// <summary>
	/// Copies the clicked row's values and marks every row with the same amount as selected, so
	/// only one amount is highlighted.
	/// </summary>
	private void OnSELECTANTI(GameObject obj)
	{
		ITEM_ANTI pItemOU = obj.GetComponent<ITEM_ANTI>();
		_nCurSelAnti = pItemOU._nAntiMoney;
		_szCurSelAnti = pItemOU._szAntiMoney;
	
		ITEM_ANTI[] pItemOU_List = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		
		foreach(ITEM_ANTI pItem in pItemOU_List)
		{
			if(pItem._nAntiMoney == _nCurSelAnti)
			{
				pItem.set_Default(true);
			}else{
				pItem.set_Default(false);
			}
		}
	}
	
	private void OnTRADITION()
	{ 
		_nCurSelRuleAttach 	= (int)REG_METHOD.REGULARIZATION;
		
		SwitchTraditionOrMission(true);
	}

	private void OnMISSION()
	{ 
		_nCurSelRuleAttach 	= (int)REG_METHOD.EXCEPTION;
		
		SwitchTraditionOrMission(false);
	}

	/// <summary>
	/// `INCLUDE_ALL` when the checkbox is ticked, otherwise `OFF`.
	/// </summary>
	private void OnCHECKMISSION()
	{ 
		_nCurSelRule = (ucbAll.isChecked) ? (int)REG_ATTACH.INCLUDE_ALL : (int)REG_ATTACH.OFF;
	}

	#endregion
	
	#region Window Method
	
	private void OnCLOSE()
    {
        EnableWindow(false);
    }
	
	private void OnOK()
    {
		// An empty password makes an open room; 1 to 4 characters make a private room; longer text
		// shows an error and sends nothing.
		if( uiPassword.text.Length > 0 )
		{
			if( uiPassword.text.Length > 4 )
			{ 
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ROOM_ERR_INPUT_PW));
				return;
			}
			_pR_Info.bOpen 			= false;
			_pR_Info.szPrivateNo 	= uiPassword.text;
		}
		else
		{
			_pR_Info.bOpen 			= true;
		}
		
		// The loading screen is shown here and is not hidden in this method.
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		
		string szAnte = _szCurSelAnti;
		// The selected string becomes a table index, then an amount, and `get_IDX` then yields the
		// index stored in `nRule4` for that amount.
		_pR_Info.nRule4 = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnte); 
		
		_pR_Info.nMoney				= _pR_Info.csANTE.getAnte(_pR_Info.nRule4, ref _pR_Info.nMoney);
		_pR_Info.nRule4 			= _pR_Info.csANTE.get_IDX(_pR_Info.nMoney);
		_pR_Info.nRule1				= _nCurSelRuleAttach;
		_pR_Info.nRule2				= _nCurSelRule;
		// 1 marks a room with a password, 0 an open one.
		_pR_Info.nRule5				= (_pR_Info.bOpen ? 0:1);
		_pR_Info.bIpblock = false;
		_pR_Info.nMaxUser = GetRoomOptionUsers();
		
	
		int nIndx = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szAnte);
		long nMoneyAnte = 0;
		nMoneyAnte	= _pR_Info.csANTE.getAnte(_stInfo.nChLevel, nIndx, ref nMoneyAnte);

		// The record is cleared right after the request is sent.
		gPTBuffer.req_MakeRoom(_pR_Info);
		_pR_Info.clear(true);
		EnableWindow(false);
    }

	private void OnUSERSCHANGE()
	{ 
	}

	/// <summary>
	/// Parses the popup label with `Convert.ToInt32`, which throws `FormatException` on non-numeric
	/// text. Values under 2 become 2, so "1" gives 2 and "4" gives 4. A null label keeps
	/// `MAX_USER`, which is also raised to 2 if lower.
	/// </summary>
	private int GetRoomOptionUsers()
	{
		int choiceUsers = gPTBuffer.MAX_USER;

		if (_scFilterUsers.textLabel.text != null)
		{
			choiceUsers = Convert.ToInt32(_scFilterUsers.textLabel.text);

		}
		if (choiceUsers < 2)
		{
			choiceUsers = 2;
		}

		return choiceUsers;
	}
	
	private void OnCANCEL()
	{
		EnableWindow(false);
	}
	
	#endregion
	
	#region Others Method
	void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1.0f, 1.0f, 1.0f, blend);
    }
	
	/// <summary>
	/// Opening moves the window to z -30, fades the backdrop alpha from 0 toward 0.7 through
	/// `AniTickMgr` and clears the password. Closing restores the original z. Either way the
	/// object's active state follows `onOff`.
	/// </summary>
	public void EnableWindow(bool onOff)
    {
        if (onOff)
        {
			transform.localPosition = new Vector3(orgX, orgY, -30);
			SetBlendWallScreen(0f);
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

	#endregion
}
