/*
 * Drives one row of the main-home ranking list, which shows a ranked friend, a gift-box message or
 * a friend-link prompt. SetUserInfo, SetGlodBox and SetLinkFriendInfo each store their data,
 * switch the row's mode through SetMode, and then fill labels and sprites. The mode decides which
 * buttons are visible and where the photo and nickname sit. Layout values cached in Awake are used
 * to restore positions whenever the mode or link kind changes. RefreshHeartInfo can be called
 * again later to update the heart button and cooldown timer from the stored rank info without
 * rebuilding the row.
 */
using UnityEngine;

public class MainHomeRankingInfoItem : MonoBehaviour {

    public UIButton     ubLinkFriend;
    public UILabel      ulLinkFriendInfo;
    public UISprite     usLinkFriendIcon;
	public UISlicedSprite ussLinkFriendGnd;

    public UIButton     ubUserInfo;
    public UISprite     usNum_1;    // top 자리
    public UISprite     usNum_0;    // bottom 자리
    public UILabel      ulRankID;
    public UILabel      ulRankScore;
    public UITexture    utPhoto;
	public UISprite 	usPhotoBox;
    public UISlicedSprite usGoldSend;
    public UILabel      ulHeartTime;
    public UISlicedSprite usFocus;
    public UISprite     usGoldCall;
    public UIButton     ubTake;
    public UIButtonMessage ubmLinkFriend;
    public UIButtonMessage ubmUserInfo;
    public UIButtonMessage ubmTake;

    /// <summary>
    /// Last data passed in. SetUserInfo(null) re-renders from the stored rankInfo, and the getters
    /// below report these values.
    /// </summary>
    stINFO_RANKINFO     rankInfo;
    stINFO_GIFTBOXMSG   goldBoxInfo;
    FriendLinkKind      linkageKind;

    /// <summary>
    /// Prefab transforms copied into float arrays in Awake. RefreshMode and SetLinkFriendInfo
    /// rebuild Vector3s from indices 0 to 2.
    /// </summary>
    float[] posPhoto;
    float[] posID;
    float[] scaleID;
    float[] posLinkInfo, scaleLinkInfo, posLinkIcon;
    int widthID;

    /// <summary>
    /// Starts at End so that the first SetMode call with any real mode counts as a change and runs
    /// RefreshMode.
    /// </summary>
    RankingBarMode      INFO_MODE = RankingBarMode.End;

    /// <summary>
    /// Caches the prefab layout so RankingInfo mode can restore it after GoldBox mode has shifted
    /// the photo and nickname left and rescaled the nickname, and each link kind after another has
    /// moved the link label and icon.
    /// </summary>
    void Awake()
    {
        posPhoto    = LogicHelper.ConvertToFloatArray(utPhoto.transform.localPosition);
        posID       = LogicHelper.ConvertToFloatArray(ulRankID.transform.localPosition);
        scaleID     = LogicHelper.ConvertToFloatArray(ulRankID.transform.localScale);
        posLinkInfo = LogicHelper.ConvertToFloatArray(ulLinkFriendInfo.transform.localPosition);
        scaleLinkInfo = LogicHelper.ConvertToFloatArray(ulLinkFriendInfo.transform.localScale);
        posLinkIcon = LogicHelper.ConvertToFloatArray(usLinkFriendIcon.transform.localPosition);
        widthID     = ulRankID.lineWidth;
    }
    
    /**
     * 데이터의 형태 즉 하트, 추가하기, 보낸하트에 대해서 보여질 그룹을 활성화 비활성화 시켜준다.
     */
    public void RefreshMode()
    {
        // Only RankingInfo restores the cached layout. GoldBox offsets from the cached values
        // rather than the current ones, so switching back and forth does not make the row drift.
        if (INFO_MODE == RankingBarMode.RankingInfo)
        {
            ubLinkFriend.gameObject.SetActive(false);
            ubUserInfo.gameObject.SetActive(true);
            ubTake.gameObject.SetActive(true);
            ubTake.GetComponentInChildren<UISlicedSprite>().spriteName = "heart_send";
            // Restores the nickname's width and scale, which GoldBox mode widens and SetGlodBox
            // rescales to 24x24.
            ulRankID.lineWidth = widthID;
            ulRankID.transform.localPosition    = new Vector3(posID[0],     posID[1],     posID[2]);
            ulRankID.transform.localScale       = new Vector3(scaleID[0],   scaleID[1],   scaleID[2]);
            utPhoto.transform.localPosition     = new Vector3(posPhoto[0],  posPhoto[1],  posPhoto[2]);
			usPhotoBox.transform.localPosition  = new Vector3(posPhoto[0],  posPhoto[1],  posPhoto[2]);
            ulRankScore.enabled = true;
        }
        else if (INFO_MODE == RankingBarMode.GoldBox)
        {
            ubLinkFriend.gameObject.SetActive(false);
            ubUserInfo.gameObject.SetActive(true);
            ubTake.gameObject.SetActive(true);
            ubTake.GetComponentInChildren<UISlicedSprite>().spriteName = "heart_plus";
            // Shifts the nickname, photo and photo box 30 to the left and widens the nickname by
            // 30. Because this starts from the cached values, repeated calls give the same result.
            ulRankID.lineWidth = widthID + 30;
            ulRankID.transform.localPosition    = new Vector3(posID[0]-30f,     posID[1],     posID[2]);
            utPhoto.transform.localPosition     = new Vector3(posPhoto[0]-30f,  posPhoto[1],  posPhoto[2]);
			usPhotoBox.transform.localPosition  = new Vector3(posPhoto[0]-30f,  posPhoto[1],  posPhoto[2]);
            // Hides the rank digits, score and timer. On the way back, the RankingInfo branch
            // re-enables only the score; SetRankNum re-enables the digits and RefreshHeartInfo the
            // timer.
            usNum_0.enabled     = false;
            usNum_1.enabled     = false;
            ulRankScore.enabled = false;
            ulHeartTime.enabled = false;
        }
        else if (INFO_MODE == RankingBarMode.ReqLinkMessage)
        {
            // Only toggles the button groups. The link label and icon layout is set by
            // SetLinkFriendInfo.
            ubLinkFriend.gameObject.SetActive(true);
            ubUserInfo.gameObject.SetActive(false);
            ubTake.gameObject.SetActive(false);
        }
    }

    /**
     * 등록된하트, 선물수령, 
     */
    void SetMode(RankingBarMode InfoMode)
    {
        // Returns early when the mode is unchanged, so RefreshMode's layout work runs only on a
        // mode change.
        if (INFO_MODE == InfoMode)
            return;

        INFO_MODE = InfoMode;

        RefreshMode();
    }

    public RankingBarMode GetBarMode()
    {
        return INFO_MODE;
    }
    
    public stINFO_RANKINFO GetRankingInfo()
    {
        return rankInfo;
    }

    public stINFO_GIFTBOXMSG GetGoldBoxInfo()
    {
        return goldBoxInfo;
    }

    public FriendLinkKind GetLinkageKind()
    {
        return linkageKind;
    }

    public void SetLinkFriendInfo(FriendLinkKind linkKind)
    {
        SetMode(RankingBarMode.ReqLinkMessage);
        linkageKind = linkKind;
        ulLinkFriendInfo.transform.localPosition = new Vector3(posLinkInfo[0], posLinkInfo[1], posLinkInfo[2]);
        ulLinkFriendInfo.transform.localScale    = new Vector3(scaleLinkInfo[0], scaleLinkInfo[1], scaleLinkInfo[2]);
        usLinkFriendIcon.transform.localPosition = new Vector3(posLinkIcon[0], posLinkIcon[1], posLinkIcon[2]);

        switch(linkKind)
        {
            case FriendLinkKind.PhoneConfirm:
                usLinkFriendIcon.spriteName = "i_phone";
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_AUTH);
                ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				ussLinkFriendGnd.enabled = true;
                break;
            case FriendLinkKind.Addressbook:
                usLinkFriendIcon.spriteName = "i_address";
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_PB);
                ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				ussLinkFriendGnd.enabled = true;
                break;
            case FriendLinkKind.Facebook:
                usLinkFriendIcon.spriteName = "i_facebook";
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_FB);
                ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				ussLinkFriendGnd.enabled = true;
                break;
            case FriendLinkKind.Cydazo:
                usLinkFriendIcon.spriteName = "i_cydazo";
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_ON);
                ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				// Cydazo and InfoMessage move and rescale the label, and InfoMessage also moves
				// the icon; the prefab's layout is put back above for every kind.
				ulLinkFriendInfo.transform.localPosition = new Vector3(-100f, 0f, 0f);
                ulLinkFriendInfo.transform.localScale = new Vector3(20f, 22f, 1f);
				ussLinkFriendGnd.enabled = true;
                break;
            case FriendLinkKind.Invite:
                usLinkFriendIcon.spriteName = "i_invite";
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_RANK_BTN_IF);
                ulLinkFriendInfo.color = new Color(0f, 0f, 0f, 1f);
				ussLinkFriendGnd.enabled = true;
                break;
			case FriendLinkKind.InfoMessage:
                usLinkFriendIcon.spriteName = "i_mainInvite";
				usLinkFriendIcon.transform.localPosition = new Vector3(180f, 0f, 0f);
                ulLinkFriendInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_INVITE_INFO);

                // The only kind with a colored label and no background sprite.
                ulLinkFriendInfo.color = new Color(183f/255f, 56f/255f, 75f/255f, 1f);
				ulLinkFriendInfo.transform.localPosition = new Vector3(-80f, 0f, 0f);
                ulLinkFriendInfo.transform.localScale = new Vector3(23f, 23f, 1f);
				ussLinkFriendGnd.enabled = false;
				break;
            default:
                // An unknown kind keeps the previous icon sprite and background state. Only the
                // text changes, to show the numeric kind.
                ulLinkFriendInfo.text = "#ERROR unknown FriendLinkKind code = "+((int)linkKind);
                break;
        }
        // Resizes the icon to the native size of whichever sprite was just chosen.
        usLinkFriendIcon.MakePixelPerfect();
    }

    public void SetUserInfo(stINFO_RANKINFO info)
    {
        // A null info re-renders the row from the stored rankInfo. If nothing has ever been
        // stored, the method does nothing.
        if (info != null)
        {
            rankInfo = info;
        }
        if (rankInfo == null)
            return;
        SetMode(RankingBarMode.RankingInfo);
    
        // 랭킹 번호
        int nRank = rankInfo.nRANK;
        // Ranks of 100 and above show as 99, because SetRankNum draws at most two digits.
        if (nRank >= 100)
            nRank = 99;
        SetRankNum(nRank);
        
        // 닉네임
        ulRankID.text           = rankInfo.szNICK;
        
        // 본인인 경우에 대한 처리
        if (gPTBuffer.szLoginID.Equals(rankInfo.szID))
        {
            // The player's own row gets a translucent bluish tint on the focus sprite; every other
            // row uses opaque white.
            usFocus.color = new Color(240f/255f, 240f/255f, 1f, 0.5f);
        }
        else
        {
            usFocus.color = new Color(1f, 1f, 1f, 1f);
        }
        
        // 랭킹 점수
        long llRPoint = gPTBuffer.__INT64(rankInfo.nPOINT_H, rankInfo.nPOINT_L);
        // The score is built from nPOINT_H and nPOINT_L through gPTBuffer.__INT64 and formatted by
        // GetMoneyString.
        ulRankScore.text        = gPTBuffer.GetMoneyString(llRPoint);
        
        // 본인인증 여부를 처리함
        if (rankInfo.nISPHONEAUTH == 1)
        {
            // Phone-authenticated users get a pink nickname and score; everyone else gets grey.
            ulRankID.color          = new Color(220f/255f, 80f/255f, 100f/255f, 1f);
		    ulRankScore.color		= new Color(220f/255f, 80f/255f, 100f/255f, 1f);
        }
        else
        {
            ulRankID.color          = new Color(128f/256f, 128f/256f, 128f/256f, 1f);
		    ulRankScore.color		= new Color(128f/256f, 128f/256f, 128f/256f, 1f);
        }
        
        // Without connection info the row stops here. The nickname, score and colors are set, but
        // the heart controls keep whatever state they had.
        if (gPTBuffer.INFO_CONNECT == null)
        {
            Debug.Log("SetUserInfo, #ERROR INFO_CONNECT == null");
            return;
        }
        
        // 자신을 제외하고만 보여준다.
        if (rankInfo.szID.Equals(gPTBuffer.szLoginID))
        {
            // The player's own row never offers a heart send. Other rows hand off to
            // RefreshHeartInfo, which sets the take button and the timer.
            usGoldSend.enabled  = false;
            ubTake.isEnabled    = false;
            ulHeartTime.enabled = false;
        }
        else
        {
            usGoldSend.enabled  = true;
            RefreshHeartInfo();
        }
    }

    public void RefreshHeartInfo()
    {
        // Reads only the stored rankInfo. Does nothing outside RankingInfo mode, so gift-box and
        // link rows are never touched.
        if (rankInfo == null)
            return;
        if (INFO_MODE != RankingBarMode.RankingInfo)
            return;

        // A positive nISSENDGAMECNT means a heart can be sent now: the button is enabled and the
        // timer hidden.
        if (rankInfo.nISSENDGAMECNT > 0)
        {
            usGoldSend.spriteName   = "heart_send";
            ubTake.isEnabled        = true;
            ulHeartTime.enabled     = false;
        }
        else
        {
            usGoldSend.spriteName   = "heart_send2";
            ubTake.isEnabled        = false;

            if (rankInfo.nREMAININGTIME > 0)
            {
                // nREMAININGTIME is in seconds. Example: 3725 gives hour 1 and min 2, shown as "1h
                // 2m"; 545 gives hour 0, min 9 and sec 5, shown as "9:05" with the zero pad.
                int hour = rankInfo.nREMAININGTIME/3600;
                int min  = (rankInfo.nREMAININGTIME-hour*3600)/60;
                int sec  = (rankInfo.nREMAININGTIME-(hour*3600))%60;

                if (hour > 0)
                {
                    ulHeartTime.text = hour.ToString()+"h "+min.ToString()+"m";
                }
                else // <= 60분 진행중
                {
                    if (sec < 10)
                        ulHeartTime.text = min.ToString()+":0"+sec.ToString();
                    else
                        ulHeartTime.text = min.ToString()+":"+sec.ToString();
                }
                ulHeartTime.enabled = true;
            }
            else
            {
                ulHeartTime.enabled = false;
            }
        }
    }

    public void SetGlodBox(stINFO_GIFTBOXMSG info)
    {
        if (info != null)
        {
            goldBoxInfo = info;
        }
        // Unlike SetUserInfo, a null info does nothing here, even when a gift box was stored
        // earlier.
        if (info==null)
            return;
        SetMode(RankingBarMode.GoldBox);
        
        ulRankID.text           = goldBoxInfo.szMSG;
		// Sets the message scale directly. RefreshMode in RankingInfo mode puts back the cached
		// scale.
		ulRankID.transform.localScale = new Vector3(24f, 24f, 1f);
        ulRankID.color          = new Color(0f, 0f, 0f, 1f);

        // The take button is enabled only when the gift has a positive nRECVALUE.
        if (goldBoxInfo.nRECVALUE > 0)
            ubTake.isEnabled    = true;
        else
            ubTake.isEnabled    = false;
    }
    
    void SetRankNum(int nRank)
    {
        // Draws the rank with one or two digit sprites. Example: 3 uses "no3_p", since ranks under
        // 4 use the _p sprite, at x -230. Example: 42 uses "no4" at x -244 and "no2" at x -215,
        // both scaled to 40x50.
        if (nRank < 10)
        {
            if (nRank < 4)
            {
                usNum_0.spriteName    = "no"+nRank.ToString()+"_p"; 
                // A single digit is sized by MakePixelPerfect, while the two-digit path sets a
                // fixed scale.
                usNum_0.MakePixelPerfect();
            }
            else
            {
                usNum_0.spriteName    = "no"+nRank.ToString(); 
                usNum_0.MakePixelPerfect();
            }
            
            LogicHelper.SetXtoLocalPosition(usNum_0.transform, -230f);
		
            usNum_0.enabled   = true;
            usNum_1.enabled   = false;
        }
        else
        {
            usNum_1.spriteName    = "no"+(nRank/10).ToString(); 
            usNum_0.spriteName    = "no"+(nRank%10).ToString(); 
            
            
            LogicHelper.SetXtoLocalPosition(usNum_1.transform, -244f);
            LogicHelper.SetXtoLocalPosition(usNum_0.transform, -215f);
            LogicHelper.SetXYtoLocalScale(usNum_1.transform, 40f, 50f);
            LogicHelper.SetXYtoLocalScale(usNum_0.transform, 40f, 50f);
		
            usNum_0.enabled   = true;
            usNum_1.enabled   = true;
        }
    }
}
