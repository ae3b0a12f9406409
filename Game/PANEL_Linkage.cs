/*
 * Builds and drives the linkage popup. OpenWindow(GameObject, string) resets all four slots. Each
 * AddLinkInfo call then fills the next slot and lays out the buttons, title, cancel button and
 * background again. AutoOpenWindow does this from the player's phone-confirm and address-sync
 * flags. A slot's button goes through ProcessLinkage to the phone-confirm panel, the address sync
 * request, the Cydazo check panel or a Facebook web page. Cydazo and Facebook results come back to
 * this class, which stores provideID, providePW and provideNick and asks for confirmation on
 * PANEL_NetReconnector before calling PP_InetrWork.
 */
using UnityEngine;

/// <summary>
/// Popup offering up to four account-linkage buttons (phone, address book, Cydazo, Facebook), or a
/// timed plain message; slot order in BUTTON_TYPE matches OnLink1..OnLink4.
/// </summary>
public class PANEL_Linkage : MonoBehaviour
{
    public static PANEL_Linkage Instance;
    public UILabel ulTitle;    
    public UILabel ulMessage;
    public UIButton ubCancel;
    public UILabel ulBtnCancel;
    public UISlicedSprite ussGround;
    public UIButton[] ubLinks;
    public UILabel[] ulBtnLinkTitle;
    public UISprite[] usBtnLinkIcon;
    public UILabel[] ulBtnLinkMessage;
    public UISprite sprWScreen;
    private bool isVisiable;
    /// <summary>
    /// Linkage type of each of the four slots, indexed like ubLinks. ResetButtons creates this
    /// array, so it is null until the first OpenWindow.
    /// </summary>
    private LinkageType[] BUTTON_TYPE;
    /// <summary>
    /// Number of filled slots, from 0 to 4; the next AddLinkInfo writes at this index.
    /// </summary>
    private int manageCount;
    /// <summary>
    /// Values kept between showing the yes/no question and the answer callback that passes them to
    /// PP_InetrWork.
    /// </summary>
    private string provideID;
    private string providePW;
    private string provideNick;
    /// <summary>
    /// Callback sent from OnCancel. The message-only OpenWindow sets the object to null, so its
    /// timed close sends nothing.
    /// </summary>
    private GameObject afterEventObject;
    private string afterEventFunc;
    
    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        SetUIText();
        EnableWindow(false);
    }

    private void SetUIText()
    {
        ulTitle.text = LTEXTUI.get(LTEXTUIIDX.MYINFO_BTN_LINKAGE);
        ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CLOSE);
    }

    private void ResetButtons()
    {
        // A new array is allocated each time, so types from an earlier opening do not carry over
        // into the new layout.
        BUTTON_TYPE = new LinkageType[4];

        for (int i = 0; i < 4; i++)
        {
            BUTTON_TYPE[i] = LinkageType.NONE;
            VisiableButton(i, false);
        }

        manageCount = 0;
    }

    private void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1, 1, 1, blend);
    }

    private void SetGroundYSize(float ysize)
    {
        ussGround.transform.localScale = new Vector3(
            ussGround.transform.localScale.x, ysize, ussGround.transform.localScale.z);
    }

    private void SetTitleYPosition(float ypos)
    {
        ulTitle.transform.localPosition = new Vector3(
            ulTitle.transform.localPosition.x, ypos, ulTitle.transform.localPosition.z);
    }

    private void SetCancelYPosition(float ypos)
    {
        ubCancel.transform.localPosition = new Vector3(
            ubCancel.transform.localPosition.x, ypos, ubCancel.transform.localPosition.z);
    }

    private void SetMessageYPosition(float ypos)
    {
        ulMessage.transform.localPosition = new Vector3(
            ulMessage.transform.localPosition.x, ypos, ulMessage.transform.localPosition.z);
    }

    private void SetButtonYPosition(int index, float ypos)
    {
        // Indices outside 0 to 3 are ignored, so no write goes past the four slots.
        if (index < 0 || index > 3)
            return;

        ubLinks[index].transform.localPosition = new Vector3(
            ubLinks[index].transform.localPosition.x, ypos, ubLinks[index].transform.localPosition.z);
    }

    private void VisiableMessage(bool onOff)
    {
        ulMessage.enabled = onOff;
    }

    private void VisiableCancel(bool onOff)
    {
        ubCancel.gameObject.SetActive(onOff);
    }

    private void VisiableButton(int index, bool onOff)
    {
        if (index < 0 || index > 3)
            return;

        ubLinks[index].gameObject.SetActive(onOff);
    }

    private void SetButtonVisiable(int index, LinkageType linkType)
    {
        VisiableButton(index, true);
        switch (linkType)
        {
            case LinkageType.PHONE:
                ulBtnLinkTitle[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_BTN_PHONE);
                usBtnLinkIcon[index].spriteName = "i_phone";
                ulBtnLinkMessage[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_PHONE_INFO);
                break;
            case LinkageType.ADDRESS:
                ulBtnLinkTitle[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_BTN_AB);
                usBtnLinkIcon[index].spriteName = "i_addressbook";
                ulBtnLinkMessage[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_PHONEBOOK_INFO);
                break;
            case LinkageType.CYDAZO:
                ulBtnLinkTitle[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_BTN_OG);
                usBtnLinkIcon[index].spriteName = "i_cydazo";
                ulBtnLinkMessage[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_CYDAZO_INFO);
                break;
            case LinkageType.FACEBOOK:
                ulBtnLinkTitle[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_BTN_FB);
                usBtnLinkIcon[index].spriteName = "i_facebook";
                ulBtnLinkMessage[index].text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_FACEBOOK_INFO);
                break;
        }

        // icon 위치 조정.
        float fscale = ulBtnLinkTitle[index].transform.localScale.x;
        // Places the icon just left of the title text: the title's x, minus half its scaled width,
        // minus half the icon's width. For example, a title at x 20 with relativeSize.x 4 and
        // scale 10 gives 20 - 20 = 0; an icon scale of 30 then puts the icon at -15.
        float xpos = ulBtnLinkTitle[index].transform.localPosition.x - ulBtnLinkTitle[index].relativeSize.x * fscale / 2f;
        xpos -= usBtnLinkIcon[index].transform.localScale.x / 2f;
        usBtnLinkIcon[index].transform.localPosition = new Vector3(
            xpos, usBtnLinkIcon[index].transform.localPosition.y, usBtnLinkIcon[index].transform.localPosition.z);
    }

    
    /// <summary>
    /// A NONE type matches no branch, so pressing an empty slot does nothing.
    /// </summary>
    private void ProcessLinkage(LinkageType linkType)
    {
        if (linkType == LinkageType.PHONE)
        {
            // OnPhoneConfirmCheckIt is registered as the after-event; it rebuilds the button list
            // from the updated flags.
            PANEL_PhoneConfirm.Instance.SetAfterEvent(gameObject, "OnPhoneConfirmCheckIt");
            PANEL_PhoneConfirm.Instance.EnableWindow(true);
        }
        else if (linkType == LinkageType.ADDRESS)
        {
            MyInfoSocketProcess.Instance.PP_SyncAddressReady();
        }
        else if (linkType == LinkageType.CYDAZO)
        {
            // On a successful portal login the check panel sends OnCheckedConfirmOfCydazo to this
            // object.
            PANEL_CydazoCheck.Instance.SetConfirmEvent(gameObject, "OnCheckedConfirmOfCydazo");
            PANEL_CydazoCheck.Instance.EnableWindow(true);
        }
        else if (linkType == LinkageType.FACEBOOK)
        {
            OnFacebook();
        }
    }

    private void OnFacebook()
    {
        // Builds the Facebook login address from the configured base URL plus the game code and
        // opens it through JavaCallTest.
        string szOpenUrl =
            webServerSet.Instance.Get_Url(WEBURL.REQ_FACEBOOK_LOGIN) +
            "C&gcode=" + gPTBuffer.GetGameCode();

        JavaCallTest.Instance.JavaOpenWeb(szOpenUrl);
    }

    /// <summary>
    /// Opens the Facebook login address with the loading indicator shown, then calls
    /// JavaWebShow(false).
    /// </summary>
    private void OnGateOpen()
    {
        string openUrl = webServerSet.Instance.Get_Url(WEBURL.REQ_FACEBOOK_LOGIN) +
            "&gcode=" + gPTBuffer.GetGameCode();

        PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);

        JavaCallTest.Instance.JavaOpenWeb(openUrl);
        JavaCallTest.Instance.JavaWebShow(false);
    }

    public void FacebookIdConnection(string szMsg)
    {
        // Expects a reply of the form "code|id". A reply shorter than two characters is treated as
        // a network error, and a first field other than "0" as a login failure.
        if(szMsg.Length < 2)
        {
            PANEL_ScrollMessage.Instance.ShowMessage(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CHKNET_REJOIN));
            return;
        }
        string[] split_data = szMsg.Split('|');

        if (!split_data[0].Equals("0"))
        {
            PANEL_ScrollMessage.Instance.ShowMessage(LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_RESULT_1) );
            return;
        }

        // The first field equals "0" only when a '|' follows it in a string of two or more
        // characters, so split_data[1] always exists here. For "0|abc" the Facebook ID is "abc",
        // and the password is empty.
        OnCheckedConfirmOfFacebook(split_data[1], string.Empty);
    }

    public bool isEnable()
    {
        return isVisiable;
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff == true)
        {
            transform.localPosition = new Vector3(0, 0, -20);

            SetBlendWallScreen(0);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.00f, 0.70f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10);
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    /// <summary>
    /// Message-only mode: every link slot and the cancel button are hidden, and the window closes
    /// itself after timerDelay.
    /// </summary>
    public void OpenWindow(string msg, float timerDelay)
    {
        EnableWindow(true);
        
        ResetButtons();

        // Cleared so that the timed close sends no callback.
        afterEventObject = null;

        SetGroundYSize(200);
        SetTitleYPosition(50);
        SetMessageYPosition(-25);

        VisiableMessage(true);
        VisiableCancel(false);

        ulMessage.text = msg;
        // AniTickMgr calls OnTimerCancel on this object after timerDelay; the id it passes is
        // ignored.
        AniTickMgr.Instance.UTIL_TimeCallBack(gameObject, "OnTimerCancel", 0, timerDelay);
    }


    /// <summary>
    /// 사전에 AddLinkInfo로 채운다음에 사용한다.
    /// AutoOpenWindow를 해결하려면 설정되어야하다.
    /// </summary>
    public void OpenWindow(GameObject callBackObject, string eventFunc)
    {
        // Stored so that OnCancel and RefreshOpenWindow can reuse them. ResetButtons runs inside
        // this method, so AddLinkInfo calls must come after it.
        afterEventObject = callBackObject;
        afterEventFunc = eventFunc;

        EnableWindow(true);

        ResetButtons();

        SetGroundYSize(200);
        SetTitleYPosition(50);  
        SetCancelYPosition(-50);          

        VisiableMessage(false);
        VisiableCancel(true);      
    }

    public bool AddLinkInfo(LinkageType linkType)
    {
        // A fifth entry is refused with false, and the layout is left unchanged.
        if (manageCount >= 4)
            return false;

        SetButtonVisiable(manageCount, linkType);
        BUTTON_TYPE[manageCount] = linkType;

        // Buttons are spaced 100 apart and centred on 0; with three entries they sit at 100, 0 and
        // -100.
        switch (manageCount)
        {
            case 0:
                SetButtonYPosition(0, 0);             
                break;
            case 1:
                SetButtonYPosition(0, 50);
                SetButtonYPosition(1, -50);
                break;
            case 2:
                SetButtonYPosition(0, 100);
                SetButtonYPosition(1, 0);
                SetButtonYPosition(2, -100);                
                break;
            case 3:
                SetButtonYPosition(0, 150);
                SetButtonYPosition(1, 50);
                SetButtonYPosition(2, -50);
                SetButtonYPosition(3, -150);
                break;
        }

        manageCount++;

        // Each slot makes the background taller and moves the title up and the cancel button down.
        // After three entries the background is 500 high, the title is at 200 and cancel is at
        // -200.
        SetGroundYSize(200 + (manageCount * 100));
        SetTitleYPosition(50 + (manageCount * 50));
        SetCancelYPosition(-50 - (manageCount * 50));

        return true;
    }

    /// <summary>
    /// 자동으로 관리
    /// return 
    /// true : open window true
    /// false : open window false
    /// </summary>
    public bool AutoOpenWindow(GameObject callBackObject, string eventFunc)
    {
        // A flag of 0 marks a linkage step not yet done. When both flags are nonzero, the
        // "complete" message is shown, the window is closed and the method returns false.
        bool isLinkingInComplete = false;
        if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISCONFIRMPHONENUM == 0)
        {
            isLinkingInComplete = true;
        }

        if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISSYNCADDRESS == 0)
        {
            isLinkingInComplete = true;
        }

        if (isLinkingInComplete == false)
        {
            PANEL_ScrollMessage.Instance.ShowMessage(LTEXTUI.get(LTEXTUIIDX.LINKAGE_COMPLETE));
            EnableWindow(false);
            return false;
        }

        // Opens the popup with only the unfinished PHONE and ADDRESS steps as buttons. At least
        // one is missing by this point, so the method returns true.
        OpenWindow(callBackObject, eventFunc);

        if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISCONFIRMPHONENUM == 0)
        {
            AddLinkInfo(LinkageType.PHONE);
        }

        if (gPTBuffer.INFO_CONNECT.stMYOPTION.nISSYNCADDRESS == 0)
        {
            AddLinkInfo(LinkageType.ADDRESS);
        }

        return isLinkingInComplete;
    }

    /// <summary>
    /// Rebuilds the list with the callback saved by the last OpenWindow. When both steps are done,
    /// it closes the window instead.
    /// </summary>
    public bool RefreshOpenWindow()
    {
        return AutoOpenWindow(afterEventObject, afterEventFunc);
    }

    private void OnTimerCancel(int id)
    {
        OnCancel();
    }

    /// <summary>
    /// The window is closed first and the callback sent afterwards, so the receiver finds the
    /// window already hidden.
    /// </summary>
    private void OnCancel()
    {
        EnableWindow(false);

        if (afterEventObject != null && afterEventFunc != null)
        {
            afterEventObject.SendMessage(afterEventFunc);
        }
    }
    /// <summary>
    /// Each OnLink handler maps its button to one BUTTON_TYPE slot; slots at or past manageCount
    /// hold NONE.
    /// </summary>
    private void OnLink1()
    {        
        ProcessLinkage(BUTTON_TYPE[0]);
    }
    private void OnLink2()
    {
        ProcessLinkage(BUTTON_TYPE[1]);
    }
    private void OnLink3()
    {
        ProcessLinkage(BUTTON_TYPE[2]);
    }
    private void OnLink4()
    {
        ProcessLinkage(BUTTON_TYPE[3]);
    }

    private void OnPhoneConfirmCheckIt()
    {
        RefreshOpenWindow();
    }

    /// <summary>
    /// Runs after PANEL_CydazoCheck reports a successful login. An empty returned nickname goes
    /// straight to PP_InetrWork with 0. Otherwise the player is first asked to confirm linking that
    /// nickname.
    /// </summary>
    private void OnCheckedConfirmOfCydazo()
    {
        string szTitle = string.Empty;

        provideNick = PANEL_CydazoCheck.Instance.GetCheckedReturnNick();

        provideID = PANEL_CydazoCheck.Instance.GetCheckedID();
        providePW = PANEL_CydazoCheck.Instance.GetCheckedPassword();

        if(provideNick.Length == 0)
        {
            MyInfoSocketProcess.Instance.PP_InetrWork(0, provideID, providePW);
            return;
        }

        szTitle = "\n";
        szTitle += "\n\n";
        szTitle += LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_1) + " [" + provideNick + "]\n";
        szTitle += LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_2);
        

        PANEL_NetReconnector.Instance.MessageYesNo(szTitle, OnLinkCydazoQA);
        PANEL_NetReconnector.Instance.SetInfoMessage(LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_INFO));
        // Adds the current login ID and the entered Cydazo ID under the question text that
        // MessageYesNo has just set.
        PANEL_NetReconnector.Instance.SetLineEnv("Facebook :", gPTBuffer.szLoginID, "Cydazo ID :", provideID);

    }

    private void OnLinkCydazoQA(QA_ACK ack)
    {
        // Only YES sends the stored Cydazo values; NO and OK do nothing.
        if (ack != QA_ACK.YES)
            return;

        MyInfoSocketProcess.Instance.PP_InetrWork(0, provideID, providePW);
    }

    /// <summary>
    /// Same confirmation as the Cydazo path with the roles swapped. The Facebook ID is the value
    /// just received, the Cydazo side is the current login ID, and the nickname shown is the
    /// player's own.
    /// </summary>
    private void OnCheckedConfirmOfFacebook(string szID, string szPWD)
    {
        string szTitle = string.Empty;

        provideID = szID;
        providePW = szPWD;

        provideNick = gPTBuffer.INFO_CONNECT.stMYINFO.szNICK;

        szTitle = "\n";
        szTitle += "\n\n";
        szTitle += LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_1) + " [" + provideNick + "]\n";
        szTitle += LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_2);


        PANEL_NetReconnector.Instance.MessageYesNo(szTitle, OnLinkFacebookQA);
        PANEL_NetReconnector.Instance.SetInfoMessage(LTEXTUI.get(LTEXTUIIDX.LINKAGE_FB_TO_CYDAZO_INFO));
        PANEL_NetReconnector.Instance.SetLineEnv("Facebook :", provideID, "Cydazo ID :", gPTBuffer.szLoginID);
    }

    private void OnLinkFacebookQA(QA_ACK ack)
    {
        if (ack != QA_ACK.YES)
            return;

        // Passes 1 as the first argument, where both Cydazo paths pass 0.
        MyInfoSocketProcess.Instance.PP_InetrWork(1, provideID, providePW);
    }
}
