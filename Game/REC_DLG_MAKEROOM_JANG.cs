/*
 * Drives a room-creation dialog for the Jang game mode. set_Info stores the player's info and the
 * room request and derives option flags from the request's item list. Show rebuilds a grid of ante
 * rows from a prefab, skipping values that are already listed or that the player cannot enter, and
 * preselects a default. The ante, time and chance button handlers record the current choice and
 * update the highlight sprites. OnOK copies these choices and an optional password into the
 * request and sends it through gPTBuffer.req_MakeRoom. set_Info must run before Show or OnOK,
 * because both read _stInfo and _pR_Info.
 */
using UnityEngine;
using System.Collections.Generic;

public class REC_DLG_MAKEROOM_JANG : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so the most recently awakened dialog is the one this points to.
	/// </summary>
	public static REC_DLG_MAKEROOM_JANG Instance;

	public UISprite sprWScreen;
	public UILabel uOKLabel;
	public UILabel uCANCELLabel;

	public UILabel ulTitle;

	public UILabel ulGoldField;
	public UILabel ulTimeField;
	public UILabel ulChanceField;
	public UILabel ulPassword;
	public UIInput uiPassword;

	public GameObject _ojMakeRoom;
	public UIButton[] ubTimes;
	public UIButton[] ubChances;
	public UIGrid _scAntiGrid;

	bool _bIsShow_Password;

	bool _bUse_Lock = false;
	bool _bUse_AnteX2 = false;
	bool _bUse_AnteX3 = false;
	bool _bUse_AnteX5 = false;
	bool _bUse_SuperRoom = false;
	bool _bUse_IpBlock = false;
	List<stITEM> _lList = new List<stITEM>();

	stMYINFO _stInfo;
	stMAKEROOM _pR_Info;

	/// <summary>
	/// Indexes 0 to 2 into ubTimes and ubChances; the default of 1 becomes a time of 10 and a
	/// chance count of 3 in OnOK.
	/// </summary>
	int _nCurSelTime = 1;
	int _nCurSelChance = 1;

	/// <summary>
	/// Current ante, written by _set_Default or OnSELECTANTI and read by OnOK.
	/// </summary>
	string _szCurSelAnti = string.Empty;
	long _nCurSelAnti = 0;

	/// <summary>
	/// Position captured in Awake, so EnableWindow can move the window back to its resting depth.
	/// </summary>
	float orgX;
	float orgY;
	float orgZ;

	void Awake()
	{
		Instance = this;
		orgX = this.transform.localPosition.x;
		orgY = this.transform.localPosition.y;
		orgZ = this.transform.localPosition.z;
	}

	/// <summary>
	/// Paints the default time and chance highlights, then hides the window and fills in the
	/// localized labels.
	/// </summary>
	void Start()
	{
		Update_Time();
		Update_Chance();

		EnableWindow(false);
		SetUIText();
    }


	public void SetUIText()
	{
		uOKLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		uCANCELLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
		ulGoldField.text = LTEXTUI.get(LTEXTUIIDX.OPTION_T_JANG_ANTE);
		ulTimeField.text = LTEXTUI.get(LTEXTUIIDX.OPTION_T_JANG_TIME);
		ulChanceField.text = LTEXTUI.get(LTEXTUIIDX.OPTION_T_JANG_CHANCE);		
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_TITLE);
		ulPassword.text = LTEXTUI.get(LTEXTUIIDX.MAKEROOM_T_PW);
	}

	public void set_Info(stMYINFO pInfo, ref stMAKEROOM pR_Info)
	{
		_stInfo = pInfo;
		_pR_Info = pR_Info;

		// All six flags are cleared first so nothing carries over from an earlier request; only
		// items with bUse set turn a flag back on.
		_bUse_Lock = false;
		_bUse_AnteX2 = false;
		_bUse_AnteX3 = false;
		_bUse_AnteX5 = false;
		_bUse_SuperRoom = false;
		_bUse_IpBlock = false;

		for (int ii = 0; ii < _pR_Info.lItemList.Count; ii++)
		{
			stITEM it = _pR_Info.lItemList[ii];
			if (it.nCode == 1)
			{
				if (it.bUse == true)
				{
					_bUse_Lock = true;
				}
			}
			if (it.nCode == 2)
			{
				if (it.bUse == true)
				{
					_bUse_AnteX2 = true;
				}
			}
			if (it.nCode == 5)
			{
				if (it.bUse == true)
				{
					_bUse_AnteX3 = true;
				}
			}
			if (it.nCode == 6)
			{
				if (it.bUse == true)
				{
					_bUse_AnteX5 = true;
				}
			}
			if (it.nCode == 7)
			{
				if (it.bUse == true)
				{
					// An item with code 7 turns on the lock flag as well as its own flag.
					_bUse_SuperRoom = true;
					_bUse_Lock = true;
				}
			}
			if (it.nCode == 11)
			{
				if (it.bUse == true)
				{
					_bUse_IpBlock = true;
				}
			}
		}
	}

	/////////////////////////////////////////////////////////////
	// 화면 갱신
	//
	public void Show()
	{
		int k = 0;
		Transform tGrid = _ojMakeRoom.transform.FindChild("PANEL_ANTILIST/Grid").transform;

		Transform[] all = tGrid.GetComponentsInChildren<Transform>(true);
		// GetComponentsInChildren includes tGrid itself at index 0, so the loop stops before it
		// and only the rows are destroyed.
		for (int i = all.Length - 1; i > 0; i--)
			DestroyObject(all[i].gameObject);
		// Destroy waits for the frame's end, so the old rows leave the grid now.
		tGrid.DetachChildren();

		// The channel level is set on csANTE before the default ante and the row count are read.
		_pR_Info.csANTE.setLevel(_stInfo.nChLevel);
		int nCnt = 0;
		long nMaxMoney = 0;

		// 기본금액
		long nDefaultMoney = _pR_Info.csANTE.get_Default();

		// 플레티넘인지 일반방인지...
		if (_stInfo.nPlatinum == 1)
		{
			// The platinum and regular branches below perform the same steps.
			int nIndex = 0;
			nCnt = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nIndex);
			// Indices are walked from last to first, so rows are added in descending index order;
			// _input_EntryMoney skips a value already in the grid and any that check_entry
			// rejects.
			for (int i = nCnt - 1; i >= 0; i--)
			{
				if (_input_EntryMoney(i, _stInfo.nChLevel) == false)
				{
					continue;
				}
				string szMoney = string.Empty;
				long nMoney = _pR_Info.csANTE.getAnte_char(i, ref szMoney);
				GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/ITEM_ANTI"));
				obj.name = "ITEM_ANTI" + szMoney;
				obj.transform.parent = tGrid;
				obj.transform.localPosition = new Vector3(0, 0, 0);
				obj.transform.localScale = new Vector3(1, 1, 1);

				UILabel uNumeric = (UILabel)obj.GetComponentInChildren(typeof(UILabel));
				// A zero ante shows the zero-ante text and hides the coin icon.
				if (nMoney == 0)
				{
					uNumeric.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);

					UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
					uSprGold.enabled = false;
				}
				else
				{
					UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();

					// Values under 100 show szMoney with the silver icon; larger values are
					// divided by 100 with integer division and shown with the gold icon, so 2500
					// shows as 25 and 250 as 2.
					if (nMoney < 100)
					{
						uNumeric.text = szMoney;
						uSprGold.spriteName = "i_silver";
					}
					else
					{
						uNumeric.text = gPTBuffer.GetMoneyString(nMoney / 100);
						uSprGold.spriteName = "i_gold";
					}

					// The icon is placed half the label's scaled width to the right of the label's
					// position, then the label is shifted left by half the icon's scale.
					uSprGold.transform.localPosition = new Vector3(uNumeric.transform.localPosition.x + (uNumeric.relativeSize.x * uNumeric.transform.localScale.x / 2), uNumeric.transform.localPosition.y, 0);
					uNumeric.transform.localPosition = new Vector3(uNumeric.transform.localPosition.x - uSprGold.transform.localScale.x / 2, uNumeric.transform.localPosition.y, uNumeric.transform.localPosition.z);
				}

				UIButtonMessage uMessage = obj.GetComponent<UIButtonMessage>();
				uMessage.target = _ojMakeRoom;
				ITEM_ANTI uItem = obj.GetComponent<ITEM_ANTI>();
				uItem._nAntiMoney = nMoney;
				uItem._szAntiMoney = szMoney;

				// nMaxMoney starts at 0 and ends as the largest ante that received a row.
				if (nMaxMoney < nMoney)
				{
					nMaxMoney = nMoney;
				}

				k++;
			}

			//  기본금액 설정
			if (gPTBuffer.stMyInfo.n64Money == 0)
			{
				// A player whose gPTBuffer money is zero gets a default of 0; otherwise the
				// default is capped at the largest listed ante. For example, with rows up to 1000
				// and a default of 5000, 1000 is preselected.
				_set_Default(0);
			}
			else if (nMaxMoney < nDefaultMoney)
			{
				_set_Default(nMaxMoney);
			}
			else
			{
				_set_Default(nDefaultMoney);
			}
		}
		else
		{
			int nIndex = 0;
			nCnt = _pR_Info.csANTE.get_Count(_stInfo.nChLevel, ref nIndex);
			for (int i = nCnt - 1; i >= 0; i--)
			{
				if (_input_EntryMoney(i, _stInfo.nChLevel) == false)
				{
					continue;
				}
				string szMoney = string.Empty;
				long nMoney = _pR_Info.csANTE.getAnte_char(i, ref szMoney);
				GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/ITEM_ANTI"));
				obj.name = "ITEM_ANTI" + szMoney;
				obj.transform.parent = tGrid;
				obj.transform.localPosition = new Vector3(0, 0, 0);
				obj.transform.localScale = new Vector3(1, 1, 1);

				UILabel uNumeric = (UILabel)obj.GetComponentInChildren(typeof(UILabel));
				if (nMoney == 0)
				{
					uNumeric.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);

					UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();
					uSprGold.enabled = false;
				}
				else
				{
					UISprite uSprGold = obj.transform.FindChild("K_GOLD").GetComponent<UISprite>();

					if (nMoney < 100)
					{
						uNumeric.text = szMoney;
						uSprGold.spriteName = "i_silver";
					}
					else
					{
						uNumeric.text = gPTBuffer.GetMoneyString(nMoney / 100);
						uSprGold.spriteName = "i_gold";
					}

					uSprGold.transform.localPosition = new Vector3(uNumeric.transform.localPosition.x + (uNumeric.relativeSize.x * uNumeric.transform.localScale.x / 2), uNumeric.transform.localPosition.y, 0);
					uNumeric.transform.localPosition = new Vector3(uNumeric.transform.localPosition.x - uSprGold.transform.localScale.x / 2, uNumeric.transform.localPosition.y, uNumeric.transform.localPosition.z);
				}

				UIButtonMessage uMessage = obj.GetComponent<UIButtonMessage>();
				uMessage.target = _ojMakeRoom;
				ITEM_ANTI uItem = obj.GetComponent<ITEM_ANTI>();
				uItem._nAntiMoney = nMoney;
				uItem._szAntiMoney = szMoney;

				if (nMaxMoney < nMoney)
				{
					nMaxMoney = nMoney;
				}

				k++;
			}

			//  기본금액 설정
			if (gPTBuffer.stMyInfo.n64Money == 0)
			{
				_set_Default(0);
			}
			else if (nMaxMoney < nDefaultMoney)
			{
				_set_Default(nMaxMoney);
			}
			else
			{
				_set_Default(nDefaultMoney);
			}
		}

		// Lays out only the new rows, because the old ones were detached above.
		_scAntiGrid.Reposition();
	}
	/////////////////////////////////////////////////////////////
	// 입장가능한 머니인지 체크
	//
	bool _input_EntryMoney(int nNo, int nChLevel)
	{
		// Returns false when the ante at index nNo already has a row, and otherwise defers to
		// check_entry with the player's money.
		long nInputMoney = 0;
		// The returned value overwrites the ref value in nInputMoney, so the return is what gets
		// compared.
		nInputMoney = _pR_Info.csANTE.getAnte(nChLevel, nNo, ref nInputMoney);
		// Grid 아래 리스트 개수
		int nChildCnt = _scAntiGrid.gameObject.transform.childCount;
		string szMoney = string.Empty;
		// Each existing row's text is mapped back through check_Ante_char and getAnte, so the
		// comparison uses resolved values rather than the row's stored number.
		ITEM_ANTI[] child = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach (ITEM_ANTI grp in child)
		{
			szMoney = grp._szAntiMoney;
			long nMoney = 0;
			int index = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szMoney);
			long lResult = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, index, ref nMoney);
			if (lResult == nInputMoney) return false;
		}

		return _pR_Info.csANTE.check_entry(_stInfo.n64Money, nInputMoney);
	}
	/////////////////////////////////////////////////////////////
	// 기본금액 설정
	//
	void _set_Default(long nDefaulMoney)
	{
		// Marks only the row whose resolved value equals the target; if no row matches, every row
		// is unmarked and _nCurSelAnti keeps its earlier value.
		string szMoney = string.Empty;
		ITEM_ANTI[] items = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();
		foreach (ITEM_ANTI cAntiNumeric in items)
		{
			szMoney = cAntiNumeric._szAntiMoney;
			long nMoney = 0;
			int index = _pR_Info.csANTE.check_Ante_char(_stInfo.nChLevel, ref szMoney);
			long lResult = _pR_Info.csANTE.getAnte(_stInfo.nChLevel, index, ref nMoney);
			if (lResult == nDefaulMoney)
			{
				cAntiNumeric.set_Default(true);
				_nCurSelAnti = cAntiNumeric._nAntiMoney;
				_szCurSelAnti = cAntiNumeric._szAntiMoney;
			}
			else
			{
				cAntiNumeric.set_Default(false);
			}
		}
	}
	/////////////////////////////////////////////////////////////
	// 버튼 클릭 시 액션
	//
	void OnSELECTANTI(GameObject obj)
	{
		// Unlike _set_Default, the highlight here is matched by the row's stored _nAntiMoney.
		ITEM_ANTI cAntiNumeric = obj.GetComponent("ITEM_ANTI") as ITEM_ANTI;
		_nCurSelAnti = cAntiNumeric._nAntiMoney;
		_szCurSelAnti = cAntiNumeric._szAntiMoney;


		ITEM_ANTI[] objs = _scAntiGrid.gameObject.GetComponentsInChildren<ITEM_ANTI>();

		foreach (ITEM_ANTI grp in objs)
		{
			if (grp._nAntiMoney == _nCurSelAnti)
			{
				grp.set_Default(true);
			}
			else
			{
				grp.set_Default(false);
			}
		}
	}
	void Update_Time()
	{
		// Expects ubTimes to hold at least three buttons; only the selected index gets the blue
		// sprite.
		for (int i = 0; i < 3; i++)
		{
			if (i == _nCurSelTime)
			{
				ubTimes[i].GetComponentInChildren<UISlicedSprite>().spriteName = "b_makeblue";
			}
			else
			{
				ubTimes[i].GetComponentInChildren<UISlicedSprite>().spriteName = "b_blue_off";
			}
		}
	}
	void Update_Chance()
	{
		// Expects ubChances to hold at least three buttons.
		for (int i = 0; i < 3; i++)
		{
			if (i == _nCurSelChance)
			{
				ubChances[i].GetComponentInChildren<UISlicedSprite>().spriteName = "b_makeblue";
			}
			else
			{
				ubChances[i].GetComponentInChildren<UISlicedSprite>().spriteName = "b_blue_off";
			}
		}
	}
	/// <summary>
	/// Each of the six handlers sets one index and repaints its row of buttons.
	/// </summary>
	void OnTime0()
	{
		_nCurSelTime = 0;
		Update_Time();
	}
	void OnTime1()
	{
		_nCurSelTime = 1;
		Update_Time();
	}
	void OnTime2()
	{
		_nCurSelTime = 2;
		Update_Time();
	}
	void OnChance0()
	{
		_nCurSelChance = 0;
		Update_Chance();
	}
	void OnChance1()
	{
		_nCurSelChance = 1;
		Update_Chance();
	}
	void OnChance2()
	{
		_nCurSelChance = 2;
		Update_Chance();
	}
	void OnOK()
	{
		// The request is cleared before it is filled, so only the values set below are sent.
		_pR_Info.clear(true);

		// An empty field makes an open room. Any other length than four shows an error and returns
		// before the loading screen or the request.
		if (uiPassword.text.Length > 0)
		{
			if (uiPassword.text.Length != 4)
			{
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get( LTEXTMSGIDX.ROOM_ERR_INPUT_PW));
				return;
			}
			else
			{
				_pR_Info.bOpen = false;
				_pR_Info.szPrivateNo = uiPassword.text;
			}
		}
		else
		{
			_pR_Info.bOpen = true;
		}

		// The user cap and nRule1 are fixed and do not depend on any choice.
		_pR_Info.nMaxUser = 5;
		_pR_Info.nMoney = _nCurSelAnti;
		Debug.Log("MAKEROOM : Ante " + _pR_Info.nMoney);
		_pR_Info.nRule1 = 1;
		// Time index 0, 1 and 2 becomes 5, 10 and 30, and chance index 0, 1 and 2 becomes 1, 3 and
		// 5.
		if (_nCurSelTime == 0)
		{
			_pR_Info.nRule4 = 5;
		}
		else if (_nCurSelTime == 1)
		{
			_pR_Info.nRule4 = 10;
		}
		else if (_nCurSelTime == 2)
		{
			_pR_Info.nRule4 = 30;
		}

		if (_nCurSelChance == 0) _pR_Info.nRule5 = 1;
		else if (_nCurSelChance == 1) _pR_Info.nRule5 = 3;
		else if (_nCurSelChance == 2) _pR_Info.nRule5 = 5;

		// The loading overlay is shown before the request is sent; the dialog itself stays open
		// here.
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

		Debug.Log("Room Make time = " + _pR_Info.nRule4 + " , return count = " + _pR_Info.nRule5);
		gPTBuffer.req_MakeRoom(_pR_Info);

		// Cleared again after sending, so a second OnOK starts from an empty request.
		_pR_Info.clear(true);
	}


	void OnCANCEL()
	{
		EnableWindow(false);
	}

	void SetBlendWallScreen(float blend)
	{
		// Only the alpha changes; the backdrop stays white-tinted.
		sprWScreen.color = new Color(1, 1, 1, blend);
	}

	public void EnableWindow(bool onOff)
	{
		// Showing pulls the window forward to z = -30; hiding restores the depth saved in Awake.
		if (onOff == true)
			transform.localPosition = new Vector3(orgX, orgY, -30f);
		else
			transform.localPosition = new Vector3(orgX, orgY, orgZ);

		// Show
		if (onOff == true)
		{
			// The backdrop starts fully transparent and the animation manager blends it to 0.7
			// over 60 of its ticks.
			SetBlendWallScreen(0.0f);

			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);

            // The password field is emptied every time the window opens.
            uiPassword.text = string.Empty;
            gameObject.SetActive(onOff);
		}
		// Hide
		else
		{
            gameObject.SetActive(onOff);
		}
	}

}
