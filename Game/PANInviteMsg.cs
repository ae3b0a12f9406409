using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// Popup for a table invitation: fills the inviter's id, level, money, record, stake and rule from
/// an stINVITEMSG, and on OK joins that room.
/// </summary>
public class PANInviteMsg : MonoBehaviour {

	public static PANInviteMsg Instance = null;

	public UILabel _scId;
	public UILabel ulMGold;
	public UILabel ulMSilver;
	public UISprite usMGoldMark;
	public UISprite usMSilverMark;
	public UILabel _scLevel;
	public UISprite sprLevel;
	public UILabel _scRecord;
	public UILabel ulRoomGold;
	public UILabel ulRoomSilver;
	public UISprite usRoomGoldMark;
	public UISprite usRoomSilverMark;
	public UILabel _scRule;
	public UISprite _scChar;
	public UITexture _scCharTexture;

	public UISprite sprWScreen;
	public UISprite sprGold;

	public UILabel ulTitle;
	public UILabel ulMsg;
	public UILabel ulProfile;
	public UILabel ulGold;
	public UILabel ulRecord;
	public UILabel ulLevel;
	public UILabel ulAnte;
	public UILabel ulRule;
	public UILabel ulOk;
	public UILabel ulCancel;

	/// <summary>
	/// Position captured in Awake so a hidden window returns to its scene depth; showing it moves
	/// it to z -50.
	/// </summary>
	private float orgX, orgY, orgZ;

	stINVITEMSG _stIn;

	public UILabel uLTitle;
	public UILabel uLProfile;
	public UILabel uLRule;

	/// <summary>
	/// Instance is the last Awake to run, so only one popup per scene is expected.
	/// </summary>
	void Awake()
	{
		Instance = this;

		orgX = this.transform.localPosition.x;
		orgY = this.transform.localPosition.y;
		orgZ = this.transform.localPosition.z;
	}

	// Use this for initialization
	void Start () {
		// Hidden at start; SetUIText runs on the inactive object because Start has already been
		// entered.
		EnableWindow(false);
		SetUIText();
	}

	void SetBlendWallScreen(float blend)
	{
		sprWScreen.color = new Color(1.0f, 1.0f, 1.0f, blend);
	}

	public void SetUIText()
	{
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_TITLE);
		ulMsg.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_MSG);
		ulProfile.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_PROFILE);
		ulGold.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_GOLD);
		ulRecord.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_GAMERECORD);
		ulLevel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_LEVEL);
		ulAnte.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_ALLANTI);
		ulOk.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
		ulCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);

		// Game codes 14 and 6 show the level as a sprite instead of a number, so the rule caption
		// and level widgets switch together.
		if(gPTBuffer.GAMECODE == 14 || gPTBuffer.GAMECODE == 6)
		{
			ulRule.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_RULE_2);
			_scLevel.enabled = false;
			sprLevel.enabled = true;
		}
		else
		{
			ulRule.text = LTEXTUI.get(LTEXTUIIDX.INVITEMSG_T_RULE);
			_scLevel.enabled = true;
			sprLevel.enabled = false;
		}
	}

	public void EnableWindow(bool onOff)
	{
		if(onOff)
		{
			// Pulled forward to z -50 so it draws over the screen; the dim backdrop then fades
			// from 0 to 0.5 alpha.
			this.transform.localPosition = new Vector3(orgX, orgY, -50.0f);
			SetBlendWallScreen(0.0f);

			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 30, 0, 0.5f); // 최대FPS/TOTAL/시작/끝
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
		}
		else
		{
			this.transform.localPosition = new Vector3(orgX, orgY, orgZ);
		}

		// Deactivating after restoring the position leaves the hidden window at its original
		// depth.
		this.gameObject.SetActive(onOff);
	}

	public void Show(stINVITEMSG stIn)
	{
		// Kept so OnOK can join the invited room after the fields are shown.
		_stIn = stIn;

		_scId.text = stIn.szID;

		if(gPTBuffer.GAMECODE == 14 || gPTBuffer.GAMECODE == 6)
		{
			// The level is mapped to an 11-step scale to pick sprites "LV1".."LV11"-style names,
			// e.g. LV + mapped value.
			int iHiCard_Lv = gPTBuffer.Convert24LvTo11Lv(int.Parse(stIn.stLV.nLEVEL.ToString()));
			sprLevel.spriteName = "LV"+iHiCard_Lv.ToString();
		}
		else
			_scLevel.text = stIn.stLV.nLEVEL.ToString();

		//골드
		Int64 myMoney = gPTBuffer.__INT64(stIn.nHPOINT, stIn.nLPOINT);
		// Money is in hundredths: 123456 gives 1234 gold and 56 silver.
		Int64 iGold = myMoney/100;
		Int64 iSilver = myMoney%100;
		
		if(iGold > 0)
		{
			ulMGold.text = gPTBuffer.GetMoneyString(iGold);
			ulMGold.color = new Color(1.0f, (float)((float)204.0f/255.0f), 0.0f, 1.0f);
			usMGoldMark.spriteName = "i_gold";

			// Silver is hidden when gold reaches 10000 or silver is 0, e.g. 20000 gold shows no
			// silver.
			if(iGold >= 10000 || iSilver == 0)
			{
				ulMSilver.enabled = false;
				usMSilverMark.enabled = false;
			}
			else
			{
				ulMSilver.text = iSilver.ToString();
				ulMSilver.enabled = true;
				usMSilverMark.enabled = true;
			}
		}
		else
		{
			// Under one gold the silver amount is shown in the gold label with the silver icon.
			ulMGold.text = iSilver.ToString();
			ulMGold.color = new Color(0.9f, 0.9f, 0.9f, 1.0f);
			usMGoldMark.spriteName = "i_silver";

			ulMSilver.enabled = false;
			usMSilverMark.enabled = false;
		}

		//승/패
		_scRecord.text = stIn.nWIN.ToString()+"-"+stIn.nLOSE.ToString();

		//배팅금
		myMoney = gPTBuffer.__INT64(stIn.nHIPANMONEY, stIn.nLOPANMONEY);

		// A zero stake shows the zero-ante text in the silver label with no icon.
		if (0 == myMoney)
		{
			ulRoomGold.enabled = false;
			usRoomGoldMark.enabled = false;

			ulRoomSilver.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_0ANTE);
			ulRoomSilver.enabled = true;
			usRoomSilverMark.enabled = false;
		}
		else
		{
			iGold = myMoney/100;

			ulRoomGold.enabled = true;
			usRoomGoldMark.enabled = true;
			
			// A stake with gold shows only the gold part; any leftover silver is not shown.
			if(iGold > 0)
			{
				ulRoomGold.text = gPTBuffer.GetMoneyString(iGold);
				ulRoomGold.color = new Color(1.0f, (float)((float)204.0f/255.0f), 0.0f, 1.0f);
				usRoomGoldMark.spriteName = "i_gold";

				ulRoomSilver.enabled = false;
				usRoomSilverMark.enabled = false;
			}
			else
			{
				ulRoomGold.text = gPTBuffer.GetMoneyString(myMoney%100);
				ulRoomGold.color = new Color(0.9f, 0.9f, 0.9f, 1.0f);
				usRoomGoldMark.spriteName = "i_silver";

				ulRoomSilver.enabled = false;
				usRoomSilverMark.enabled = false;
			}
		}

		////////룰

		if (gPTBuffer.GAMECODE == 15)
		{
			if(stIn.nRULE4 == 0)
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_5POKER);
			else
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_7POKER);
		}
		else if(gPTBuffer.GAMECODE == 1)
		{
			if(stIn.nRULE2 == 0)
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_CLASSIC_PHOM);
			else
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_HEART_PHOM);
		}
		else if(gPTBuffer.GAMECODE == 2 )
		{
			if(stIn.nRULE1 == 0)
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_TRADITION);
			else
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_MISSION);
		}
		else if(gPTBuffer.GAMECODE == 13 )
		{
			if(stIn.nRULE1 == 0)
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_TRADITION_BIXA);
			else
				_scRule.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_MISSION_BIXA);
		}
		else if(gPTBuffer.GAMECODE == 14 || gPTBuffer.GAMECODE == 6)
		{
			// For codes 14 and 6 the rule is shown as the raw number.
			_scRule.text = stIn.nRULE4.ToString();
		}

		////////사진
		_scChar.enabled = false;

		// An empty photo string tells the downloader to use a default avatar, chosen by nSEX.
		AvtDownloader.Instance.set_OtherAvt(stIn.stPHOTO.szPHOTO, _scCharTexture, 
		                                    stIn.stPHOTO.szPHOTO.Length > 0 ? true : false, stIn.nSEX);
	}

	/// <summary>
	/// Show fills the fields before the window is made visible.
	/// </summary>
	public void EnableShow(stINVITEMSG stIn)
	{
		Show(stIn);
		EnableWindow(true);
	}

	void OnCANCEL()
	{
		// 초대 취소
		EnableWindow(false);
	}

	void OnOK()
	{
		// 초대 수락
		EnableWindow(false);

		// The popup closes first, then the join request goes out and the loading overlay covers
		// the screen until the reply.
		gPTBuffer.req_JoinRoom(_stIn.nNO, _stIn.szPWD, false);
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
	}
}
