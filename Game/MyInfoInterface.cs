/*
 * Runs the player's profile screen: Start fills the localized captions, then Show copies the
 * static MYINFO snapshot into the nickname, level and experience bar, best score, cash, photo and
 * option switch widgets, so MYINFO must already be filled before Start runs. A new photo goes from
 * OnRegistration through the warning panel to the JavaCallTest camera or album calls.
 * EnableUploadButton(true) then runs UploadSelectPhoto, wwwFileUpload and the FileUploadProcess
 * coroutine. Each upload coroutine only records its outcome in activeMode and uploadFailMsg, and
 * Update later shows that outcome and clears it. Leaving through Escape or OnBack goes to
 * NextScene, which sends the edited options, the status message and the target scene to the
 * server.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class MyInfoInterface : MonoBehaviour {

	/// <summary>
	/// Scene id that OnBack hands to NextScene as the destination.
	/// </summary>
	private const uint	ActiveMainHomeScene		= 65536;

	/// <summary>
	/// Width and height passed to every reqAvatar call, for both the profile photo and the taken
	/// photo textures.
	/// </summary>
	private const float cfPhotoWidth = 156;
	private const float cfPhotoHeight = 156;

	/// <summary>
	/// Assigned in Awake, so other code can reach the live screen only after this object has woken.
	/// </summary>
	public static MyInfoInterface Instance;
	
	/// <summary>
	/// Profile snapshot read by every Show step; the switch handlers change its option fields in
	/// place, and NextScene sends those values back.
	/// </summary>
	public static R_INFO_MYPAGEREQ	MYINFO;
	
	public UIInput uiMyMsg;
	
	public UILabel ulMyID;
	public UILabel ulMyLevel;
	public UISlicedSprite usLevelExpBar;
	public UISlicedSprite usLevelExpBarGnd;
	public UILabel ulBestScore;
	public UILabel ulMyCash;
	public UISprite usCashMark;
	
	public UITexture utMyPhoto;
	public UITexture utTakePhoto;
	
	public UIButton ubRegistration;
	public UILabel ulStatus;
	
	public UIButton ubEditEmail;
	
	public UILabel ulBtnRegistration;
	public UILabel ulBtnLinkage;
	public UILabel ulBtnEditEmail;
	public UILabel ulBtnEditPW;

	public UIPanel upWarning;
	
	public UILabel ulWarningTitle;
	public UILabel ulWarningMsg;
	public UILabel ulWarningBtnTakePic;
	public UILabel ulWarningBtnTakeAlbum;
	public UILabel ulWarningBtnCancel;
	
	public UILabel ulMsgTitle;
	public UILabel ulAddFriendsTitle;
	
	public UILabel ulMsgStatus;
	public UISlicedSprite ussMsgStatus;

	public UILabel ulInviteStatus;
	public UISlicedSprite ussInviteStatus;

	public UIButton ubLogout;
	public UILabel ulLogoutText;
	
	public UILabel ulSceneTitle;
	
	/// <summary>
	/// Upload result flag: 0 is idle, 1 is a failed upload, and any other positive value is a
	/// successful one. The coroutines set it and Update resets it to 0.
	/// </summary>
	int			activeMode					= 0;

	int			nGetOnCashCnt				= 0;

	bool downloadOnCash = false;
	float cashLoadingTick = 0.0f;
	int cashLoadingFrame = 0;

	/// <summary>
	/// Error text that Update shows when activeMode is 1; on success the later coroutines also
	/// store the response text here.
	/// </summary>
	string uploadFailMsg;

	/// <summary>
	/// Cached once in Awake; Start hides the logout button when it is set, and EnableLogoutButton
	/// then returns without touching it.
	/// </summary>
	bool bWebPlayerVersion = false;

	#region GAMEDEFAULT

    void Awake()
    {
        Instance = this;

		if(gPTBuffer.isPlatformWeb())
		{
			bWebPlayerVersion = true;
		}
		else
		{
			bWebPlayerVersion = false;
		}
    }

	/// <summary>
	/// Hides the warning panel and writes the captions before Show, so Show's status texts replace
	/// the defaults set in SetUIText.
	/// </summary>
	void Start () {

		EnableWarning(false);

		ulMyLevel.enabled = true;
		usLevelExpBar.enabled = true;
		usLevelExpBarGnd.enabled = true;

		SetUIText();

		// On any platform other than mobile, photo capture and email editing stay unavailable for
		// the whole session.
		if(!gPTBuffer.isPlatformMobile())
		{
			EnableTakePhotoButton(false);
			ubEditEmail.isEnabled = false;
		}
		EnableUploadButton(false);
		Show();

		if(bWebPlayerVersion )
		{
			ubLogout.gameObject.SetActive(false);
		}
	}

	private void SetUIText()
	{
		ulSceneTitle.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_TITLE);

		uiMyMsg.label.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_ENTER_INFO);
		// The input starts empty so its default text shows until UpdateMyInfo finds a non-empty
		// status message.
		uiMyMsg.text = string.Empty;
		uiMyMsg.defaultText = LTEXTUI.get(LTEXTUIIDX.MYINFO_ENTER_INFO);

		ulWarningTitle.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_WARNING_T_TITLE);
		ulWarningMsg.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_WARNING_T_INFO);
		ulWarningBtnTakePic.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_WARNING_B_TAKEPHOTO);
		ulWarningBtnTakeAlbum.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_WARNING_B_TAKEALBUM);
		ulWarningBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);

		ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD);
		ulBtnRegistration.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_B_SELECT_PHOTO);
		ulBtnLinkage.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_BTN_LINKAGE);
		ulBtnEditPW.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_B_CHANGE_PW);
		ulBtnEditEmail.text = LTEXTUI.get(LTEXTUIIDX.AVATAR_B_CHANGE_EMAIL);

		ulMsgTitle.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_SW_MESSAGE);
		ulAddFriendsTitle.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_SW_ADDFRIENDS);
		ulLogoutText.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_BTN_LOGOUT);
	}

	#endregion

	#region UPDATEDEFAULT

	/// <summary>
	/// Escape is checked on every frame before the upload result, so pressing back still works
	/// while an upload is pending.
	/// </summary>
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			OnBack();
		}

		
		if( activeMode == 0 )
			return;

		if( activeMode > 0 )
		{
			// Failure path: hides the loading panel, shows the recorded error and re-enables the
			// photo button so the user can try again.
			if( activeMode == 1 )
			{
				PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, false);
				PANMsgBox.Instance.MessageBox("Upload FAIL", uploadFailMsg);

				ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD);

				EnableTakePhotoButton(true);
			}
			else
			{
				// Success path: the status changes to waiting for approval and the photo info is
				// requested again. Setting activeMode to 0 afterwards makes sure each result is
				// shown only once.
				PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, false);
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.AVATAR_MSG_UPLOADOK));

				ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED);
				
				MyInfoSocketProcess.Instance.PP_PhotoInfoReq();
			}
			
			activeMode = 0;
		}
	}
	#endregion

	#region PROCESS_INFO_UPDATE
	private void UpdateMyInfo()
	{
		// The status message is copied only when it is non-empty, so an empty profile message
		// keeps the input's default text.
		if(MYINFO.stMYINFO.stPROFILE.szSTATUSMSG.Length != 0)
		{
			uiMyMsg.label.text = MYINFO.stMYINFO.stPROFILE.szSTATUSMSG;
			uiMyMsg.text = MYINFO.stMYINFO.stPROFILE.szSTATUSMSG;
		}

		ulMyID.text = MYINFO.stMYINFO.stPROFILE.szNICK;
		ulMyLevel.text = "Lv. " + MYINFO.stMYINFO.stPROFILE.nLEVEL.ToString();

		// Progress is measured inside the current level from 64-bit point values joined from high
		// and low halves. For example, a start of 1000, a next level at 2000 and a current value
		// of 1250 give 250 / 1000 * 100 = 25, which is then truncated to int.
		long max = gPTBuffer.__INT64(MYINFO.stMYLEVEL.nNEXTLVPOINT_H,MYINFO.stMYLEVEL.nNEXTLVPOINT_L) - gPTBuffer.__INT64(MYINFO.stMYLEVEL.nCURLVSTARTPOINT_H,MYINFO.stMYLEVEL.nCURLVSTARTPOINT_L);
		long cur = gPTBuffer.__INT64(MYINFO.stMYLEVEL.nCURLVPOINT_H,MYINFO.stMYLEVEL.nCURLVPOINT_L) - gPTBuffer.__INT64(MYINFO.stMYLEVEL.nCURLVSTARTPOINT_H,MYINFO.stMYLEVEL.nCURLVSTARTPOINT_L);
		
		float	percentage = cur / (float)max * 100;

		SetLevelExp((int)percentage);
		
		long bestScore = gPTBuffer.__INT64(MYINFO.stMYINFO.stRECORD.nBESTSCORE_H, MYINFO.stMYINFO.stRECORD.nBESTSCORE_L);
		ulBestScore.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_BESTSCORE) + " : " + gPTBuffer.GetMoneyString(bestScore);
		
		// Cash comes from gPTBuffer.myCashMoney when the country code equals NATIONAL_CODE or the
		// platform is not mobile; otherwise it comes from the profile's 64-bit game money.
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile())
		{
			ulMyCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
		}
		else
		{
			long cashCost = gPTBuffer.__INT64(MYINFO.stMYINFO.stPROFILE.nGAMEMONEY_H , MYINFO.stMYINFO.stPROFILE.nGAMEMONEY_L);
			ulMyCash.text = gPTBuffer.GetMoneyString(cashCost);
		}
		
		//  골드 마크 이미지 포지션 변경
		float halfSizeX = ulMyCash.relativeSize.x * ulMyCash.transform.localScale.x;
		// The mark is placed left of the label's center by half the label's scaled width, plus the
		// mark's own x scale, plus 10. For example, a relativeSize.x of 5 at scale 20 gives 100,
		// half is 50, a mark scale of 30 makes 80, and 10 more gives an offset of 90.
		halfSizeX /= 2;
		halfSizeX += usCashMark.transform.localScale.x;
		halfSizeX += 10;
		usCashMark.transform.localPosition = 
			new Vector3(ulMyCash.transform.localPosition.x - halfSizeX, 
			            ulMyCash.transform.localPosition.y, 
			            ulMyCash.transform.localPosition.z);
	}
	
	/// <summary>
	/// Values outside 0 to 100 are only logged and leave the bar as it was. Otherwise the bar's x
	/// scale becomes 14 + exp, so 0 gives 14 and 100 gives 114.
	/// </summary>
	private void SetLevelExp(int exp)
	{		
		if(exp < 0 || exp > 100)
		{
			Debug.Log("MyInfoInterface:SetLevelExp, #ERROR exp = " + exp.ToString());
			return;
		}
		
		usLevelExpBar.transform.localScale = new Vector3(14 + exp, 
		                                                 usLevelExpBar.transform.localScale.y, 
		                                                 usLevelExpBar.transform.localScale.z);
	}
	
	/// <summary>
	/// True clears the taken photo preview. False reloads the profile's own photo path into the
	/// main photo texture. Both branches re-enable the photo button.
	/// </summary>
	private void ConfirmChangeAvatar(bool onOff)
	{
		if( onOff )
		{
			ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD);
			
			ResetPhoto();
		}
		else
		{
			ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_REJECTED);
			AvtDownloader.Instance.reqAvatar(
				false,
				MYINFO.stMYINFO.stPROFILE.szPHOTO.Length>0?true:false,
				false,
				MYINFO.stMYINFO.stPROFILE.szPHOTO,
				null,
				utMyPhoto, 
				cfPhotoWidth,
				cfPhotoHeight,
				false,
				false,
				MYINFO.stMYINFO.stPROFILE.nSEX);
		}
		
		EnableTakePhotoButton(true);
	}
	
	/// <summary>
	/// Sends an empty path with the second flag false for the main photo; only the sex value comes
	/// from the profile.
	/// </summary>
	private void ResetAvatar()
	{
		AvtDownloader.Instance.reqAvatar(
			false,
			false,
			false,
			string.Empty,
			null,
			utMyPhoto, 
			cfPhotoWidth,
			cfPhotoHeight,
			false,
			false,
			MYINFO.stMYINFO.stPROFILE.nSEX);
	}
	
	/// <summary>
	/// Same request as ResetAvatar, but aimed at the taken photo texture.
	/// </summary>
	private void ResetPhoto()
	{
		AvtDownloader.Instance.reqAvatar(
				false,
				false,
				false,
				string.Empty,
				null,
				utTakePhoto, 
				cfPhotoWidth,
				cfPhotoHeight,
				false,
				false,
				MYINFO.stMYINFO.stPROFILE.nSEX);
	}
	
	private void UploadSelectPhoto()
	{		
		// The status changes to waiting before the path check, so it changes even when no picture
		// path exists.
		ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED);
		
		if(JavaCallTest.Instance.pictureLocalPath.Length == 0)
			return;
		
		wwwFileUpload(JavaCallTest.Instance.pictureLocalPath);
	}
	
	/// <summary>
	/// Besides toggling the panel, moves it to z -10 when shown and z 10 when hidden while keeping
	/// x and y.
	/// </summary>
	private void EnableWarning(bool onOff)
	{
		upWarning.gameObject.SetActive(onOff);
		
		float x = upWarning.transform.localPosition.x;
		float y = upWarning.transform.localPosition.y;
		
		if(onOff)
		{
			upWarning.transform.localPosition = new Vector3(x,y,-10);
		}
		else
		{
			upWarning.transform.localPosition = new Vector3(x,y,10);
		}
	}
	
	private void EnableTakePhotoButton(bool onOff)
	{
		// On mobile the flag picks the yellow or gray sprite and the matching label color. On
		// other platforms the button is always disabled and gray, whatever the flag says.
		if(gPTBuffer.isPlatformMobile())
		{
			ubRegistration.isEnabled = onOff;
			if(onOff)
			{
				ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName ="button_yellow";
				ulBtnRegistration.color = new Color(0.9137255f, 0.4745098f, 0.0f);
			}
			else
			{
				ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName ="button_gray";
				ulBtnRegistration.color = new Color(0.3529412f, 0.3529412f, 0.3529412f);
			}
		}
		else
		{
			ubRegistration.isEnabled = false;
			ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName ="button_gray";
			ulBtnRegistration.color = new Color(0.3529412f, 0.3529412f, 0.3529412f);
		}
	}
	
	private void UpdateMessageOption()
	{		
		// Value 0 shows off, 1 shows on and 2 shows friends only; any other value leaves the
		// switch as it was.
		if(MYINFO.stMYOPTION.nRECMSG == 0)
		{
			ussMsgStatus.spriteName = "button_gray";
			ulMsgStatus.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_OFF);
			ulMsgStatus.color = new Color(0.3529412f, 0.3529412f, 0.3529412f);
		}
		else if(MYINFO.stMYOPTION.nRECMSG == 1)
		{
			ussMsgStatus.spriteName = "button_blue";
			ulMsgStatus.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_ON);
			ulMsgStatus.color = new Color(0f, 0.23137255f, 0.44705883f);
		}
		else if(MYINFO.stMYOPTION.nRECMSG == 2)
		{
			ussMsgStatus.spriteName = "button_blue";
			ulMsgStatus.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_FRIEND);
			ulMsgStatus.color = new Color(0f, 0.23137255f, 0.44705883f);
		}
	}
	
	private void UpdateInviteOption()
	{
		// Any non-zero value is displayed as on.
		if(MYINFO.stMYOPTION.nRECINVITEFRIEND == 0)
		{
			ulInviteStatus.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_OFF);
			ulInviteStatus.color = new Color(0.3529412f, 0.3529412f, 0.3529412f);
			ussInviteStatus.spriteName = "button_gray";
		}
		else
		{
			ulInviteStatus.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_ON);
			ulInviteStatus.color = new Color(0f, 0.23137255f, 0.44705883f);
			ussInviteStatus.spriteName = "button_blue";
		}
	}
	
	public void EnableUploadButton(bool onOff)
	{
		// Only true does anything; it starts an upload of the picture path held by JavaCallTest.
		if(onOff)
		{
			UploadSelectPhoto();
		}
	}
	#endregion

	#region GETSET
	
	public void Show()
	{
		// Each step reads MYINFO, so Show is the refresh call to use after that snapshot changes.
		UpdatePhoto();
		UpdateMyInfo();
		UpdateMessageOption();
		UpdateInviteOption();
	}
	
	public void UpdatePhoto()
	{	
		// When nUSE is 1 but the path is empty, the main photo is left untouched. It is reset only
		// when nUSE is not 1.
		if(MYINFO.stMYPHOTO.nUSE == 1)
		{
			if(MYINFO.stMYPHOTO.szPHOTO.Length > 0)
			{
				AvtDownloader.Instance.reqAvatar(
					false,
					MYINFO.stMYPHOTO.szPHOTO.Length>0?true:false,
					true,
					MYINFO.stMYPHOTO.szPHOTO,
					null,
					utMyPhoto, 
					cfPhotoWidth,
					cfPhotoHeight,
					false,
					false,
					MYINFO.stMYINFO.stPROFILE.nSEX);
			}
		}
		else
			ResetAvatar();
		
		
		// nWAITSTATE drives the preview: 2 loads the pending photo with the ninth flag set, 3
		// confirms, 4 rejects and then reloads the photo into the preview, and any other value
		// clears the preview.
		if(MYINFO.stMYPHOTO.nWAITSTATE == 2)
		{
			ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED);
			if(MYINFO.stMYPHOTO.szPHOTO.Length > 0)
			{
				Debug.Log("MYINFO.stMYPHOTO.nWAITSTATE == 2");
				
				AvtDownloader.Instance.reqAvatar(
					false,
					MYINFO.stMYPHOTO.szPHOTO.Length>0?true:false,
					true,
					MYINFO.stMYPHOTO.szPHOTO,
					null,
					utTakePhoto, 
					cfPhotoWidth,
					cfPhotoHeight,
					true,
					false,
					MYINFO.stMYINFO.stPROFILE.nSEX);
			}
		}
		else if(MYINFO.stMYPHOTO.nWAITSTATE == 3)
			ConfirmChangeAvatar(true);
		else if(MYINFO.stMYPHOTO.nWAITSTATE == 4)
		{
			// ConfirmChangeAvatar(false) writes the same rejected text again and reloads the main
			// photo before the preview request below.
			ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_REJECTED);
			
			ConfirmChangeAvatar(false);
			
			Debug.Log("MYINFO.stMYPHOTO.nWAITSTATE == 4");
			
			AvtDownloader.Instance.reqAvatar(
				false,
				MYINFO.stMYPHOTO.szPHOTO.Length>0?true:false,
				true,
				MYINFO.stMYPHOTO.szPHOTO,
				null,
				utTakePhoto, 
				cfPhotoWidth,
				cfPhotoHeight,
				true,
				false,
				MYINFO.stMYINFO.stPROFILE.nSEX);
		}
		else
			ResetPhoto();
	}
	
	public void EnableLogoutButton(bool bEnable)
	{
		if(bWebPlayerVersion)
			return;

		ubLogout.isEnabled = bEnable;
	}
	
	#endregion
	
	#region BUTTON
	/// <summary>
	/// Hides the warning before handing the login id to the native camera call; the resulting path
	/// is read later by UploadSelectPhoto.
	/// </summary>
	private void OnCallCamera()
	{
		EnableWarning(false);
		
		JavaCallTest.Instance.JavaTakePhotoAction(gPTBuffer.szLoginID);
	}
	
	private void OnCallAlbum()
	{
		EnableWarning(false);
		
		JavaCallTest.Instance.JavaSelectPicture(gPTBuffer.szLoginID);
	}
	
	private void OnWarningClose()
	{
		EnableWarning(false);
	}
	private void OnBack()
	{
		// The bool result of NextScene is ignored here, so back does nothing while
		// GameSocket.isActive is set.
		NextScene(ActiveMainHomeScene);
	}
	public bool NextScene(uint nextScene)
	{
		// Returns false without sending anything while the socket is active.
		if(GameSocket.isActive)
			return false;

		// The cached texture removed is keyed by the photo path in gPTBuffer.INFO_CONNECT, not by
		// the MYINFO path that was checked.
		if( MYINFO!= null && MYINFO.stMYPHOTO.szPHOTO.Length > 0 )
			AnyTexCache.TexListDelete( gPTBuffer.INFO_CONNECT.stMYINFO.szPHOTO );
		
		// The target scene travels with the option change request instead of being loaded here.
		MyInfoSocketProcess.Instance.PP_OptionChange(
			MYINFO.stMYOPTION.nRECMSG,
			MYINFO.stMYOPTION.nRECINVITEFRIEND,
			uiMyMsg.text,
			nextScene);
		
		return true;
	}
	
	private void OnLinkage()
	{
		PANEL_Linkage.Instance.AutoOpenWindow(null, string.Empty);
	}
	
	private void OnEditEmail()
	{		
		// Adds the login id as the userid query parameter and opens the page through JavaCallTest.
		string url = string.Format(webServerSet.Instance.Get_Url( WEBURL.REQ_CHANGE_EMAIL) + "?userid={0}", gPTBuffer.szLoginID);
		JavaCallTest.Instance.JavaOpenWeb (url);
	}
	
	private void OnEditPassword()
	{
		REC_DLG_CHANGEPWD.Instance.EnableWindow(true);
	}	
	
	private void OnRegistration()
	{
		// In the web player this calls the page function webPlayerFileUpload with an sid built
		// from szLoginPW and skips the warning panel.
		if(gPTBuffer.isPlatformWeb())
		{
			Application.ExternalCall("webPlayerFileUpload", "sid=" + gPTBuffer.szLoginPW);
			return;
		}
		
		EnableWarning(true);
	}
	
	private void OnUpload()
	{
		UploadSelectPhoto();
	}
	
	private void OnMessageSwitch()
	{
		// Cycles 0, 1, 2 and back to 0, and any value above 2 also resets to 0. The change stays
		// local until NextScene sends it.
		if(MYINFO.stMYOPTION.nRECMSG < 2)
		{
			MYINFO.stMYOPTION.nRECMSG++;
		}
		else
		{
			MYINFO.stMYOPTION.nRECMSG = 0;
		}
		
		UpdateMessageOption();
	}
	
	private void OnInviteSwitch()
	{
		// Toggles between 0 and 1; any non-zero value becomes 0.
		if(MYINFO.stMYOPTION.nRECINVITEFRIEND == 0)
		{
			MYINFO.stMYOPTION.nRECINVITEFRIEND = 1;
		}
		else
		{
			MYINFO.stMYOPTION.nRECINVITEFRIEND = 0;
		}
		UpdateInviteOption();
	}
	
	private void OnCachePhoto()
	{
	}
	
	private void OnMessageEdit()
	{
	}
	
	private void OnMyMsgSubmit()
	{
	}
	
	private void OnLogout()
	{
		// The Facebook logout and cookie reset run only on mobile; the login scene is entered on
		// every platform.
		OnFACEBOOKLOGOUT();
		
		gPTBuffer.SceneLogin();
	}
	
	private void OnFACEBOOKLOGOUT()
	{
		if(!gPTBuffer.isPlatformMobile())
			return;
		
		FacebookAndroid.logout();
		
		JavaCallTest.Instance.JavaCookieReset();
	}
	
	public void wwwFileUpload(string fullPath)
	{
		// An empty path shows an error box before the button is disabled, so the button keeps its
		// state.
		if(fullPath.Length == 0)
		{
			PANMsgBox.Instance.MessageBox("FileUpload No Path error", "......");
			return;
		}
		
		EnableTakePhotoButton(false);
		
		FileStream file;
		
		file = File.OpenRead(fullPath);
		
		long len = file.Length;
		if (len > 0) {
			// The whole file is read into the stream's backing buffer sized to the file length,
			// and the upload is named after the login id with a .png extension.
			MemoryStream bff = new MemoryStream();
			bff.SetLength(len);
			file.Read (bff.GetBuffer (), 0, (int)len);
			StartCoroutine (FileUploadProcess (gPTBuffer.szLoginID + ".png", bff.GetBuffer ()));
		} else {
			PANMsgBox.Instance.MessageBox("OpenRead ERROR", fullPath);
		}
		
		file.Close();
	}  

	public IEnumerator FileUploadProcess(string fname, byte[] buf)
	{	
		// The loading panel shown here is hidden by Update once activeMode is set.
		PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);
		string url = webServerSet.Instance.Get_Url( WEBURL.REQ_UPLOAD_PHOTO);

		WWWForm form = new WWWForm();
		// Sends the bytes as a multipart field named fileupload with an image/png type, then waits
		// for the request to finish before checking its error.
		form.AddBinaryData("fileupload", buf, fname, "image/png");
		
		WWW w = new WWW (url, form);		
		yield return w;
		if (w.error != null) {
			Debug.Log (" Upload ERROR ");
			uploadFailMsg = w.error +", NAME=" + fname;
			activeMode = 1;
		} else {
			Debug.Log (" Upload OK ");
			activeMode = 2;
		}
	}

	//---- 파일업로드 Test ----//
	//---------------------------------------------------------//
	public IEnumerator FileUploadDirectProcess(string fullPath){
		// Sends the local path as a text field named file plus a submit field, so only the path
		// string is posted. On success the response text is stored in uploadFailMsg.
		string url = "http://upload.example/sitecmd/file/phoneupload.html";
		
		WWWForm form = new WWWForm();
		
		form.AddField("file", fullPath);
		form.AddField("submit","upload");
		
		WWW w = new WWW (url, form);		
		yield return w;
		if (w.error != null) {
			Debug.Log (" Upload ERROR ");
			uploadFailMsg = w.error;
			activeMode = 1;
		} else {
			Debug.Log (" Upload OK ");
			uploadFailMsg = w.text;
			activeMode = 2;
		}
	}
	//---------------------------------------------------------//
	//---- 파일업로드 Test ----//

	public IEnumerator FileUploadIIProcess(string fullPath, string fname )
	{
		string url = string.Format("http://upload.example/sitecmd/file/phoneupload.html");
		
		// WWW fetches the local file first, so fullPath has to be in a URL form that WWW accepts;
		// its bytes are then posted under the field UploadFile.
		WWW localFile = new WWW (fullPath);
		yield return localFile;
	
		WWWForm form = new WWWForm();
		form.AddBinaryData("UploadFile", localFile.bytes, fname, "image/png"); 
			
		
		WWW w = new WWW (url, form);		
		yield return w;
		if (w.error != null) {
			Debug.Log (" Upload ERROR ");
			uploadFailMsg = w.error;
			activeMode = 1;
		} else {
			Debug.Log (" Upload OK : " + w.text);
			uploadFailMsg = w.text;
			activeMode = 2;
		}
	}
	#endregion
}
