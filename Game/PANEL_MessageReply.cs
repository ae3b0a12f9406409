/*
 * Lets the player write a reply to a received message and sends it through the socket process of
 * the current scene. SetEnviroment loads the sender's nickname and avatar and clears the input.
 * OnSubmit enables the send button only when there is text. OnSend sends through
 * FriendsSocketProcess in SCFriends or MainHomeSocketProcess in SCMainHome, passing both message
 * indices.
 */
using UnityEngine;

public class PANEL_MessageReply : MonoBehaviour
{
    public static PANEL_MessageReply Instance;
    public UITexture utPhoto;
    public UILabel ulIDNick;
    public UILabel ulInfoMessage;
    public UIInput uiMessage;
    public UILabel ulBtnSend;
    public UILabel ulBtnCancel;
    public UIButton ubSend;
    public UISprite sprWScreen;    
    /// <summary>
    /// The message being answered. SetEnviroment sets it, and every hide sets it to null, so
    /// SetEnviroment has to follow EnableWindow(true).
    /// </summary>
    private stINFO_MESSAGE INFO;

    private bool isVisiable;
    /// <summary>
    /// True when opened from the message view; cancelling then also closes that view and resets the
    /// flag.
    /// </summary>
    private bool bCloseMessageView;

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
        ulBtnSend.text = LTEXTUI.get(LTEXTUIIDX.RECOMMEND_T_SEND);
        ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
        ulInfoMessage.text = LTEXTUI.get(LTEXTUIIDX.REPLY_INPUT_INFO);
    }

    private void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1, 1, 1, blend);
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff == true)
        {
            // Uses depth -80 in the game scene and -50 in other scenes.
            if(Application.loadedLevelName.Equals(gPTBuffer.GameSceneName))
            {
                transform.localPosition = new Vector3(0, 0, -80);    
            }
            else
            {
                transform.localPosition = new Vector3(0, 0, -50);
            }

            SetBlendWallScreen(0);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 30, 0.00f, 0.70f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
            // Send starts disabled each time the window is shown; only OnSubmit enables it, once
            // the input has text.
            ubSend.isEnabled = false;
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10);
            INFO = null;
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    public bool isEnable()
    {
        return isVisiable;
    }

    /// <summary>
    /// 호출되기전 SOCKET CLIENT에서 INFO 세팅할것.
    /// </summary>
    public void SetEnviroment(stINFO_MESSAGE info, bool bCloseMsgView)
    {
        INFO = info;    
        bCloseMessageView = bCloseMsgView;
        ulIDNick.text = INFO.stFROMPROFILE.szNICK;
        uiMessage.text = string.Empty;
        uiMessage.label.text = string.Empty;
        AvtDownloader.Instance.reqAvatar(false, INFO.stFROMPROFILE.szPHOTO.Length > 0 ? true : false,
            false, INFO.stFROMPROFILE.szPHOTO, null, utPhoto, 78, 78, false, false, INFO.stFROMPROFILE.nSEX);
    }

    private void OnSend()
    {
        // In any other scene neither branch runs and nothing is sent. The window is not closed by
        // this method.
        if (Application.loadedLevelName.Equals("SCFriends"))
        {
            FriendsSocketProcess.Instance.PP_SendMessage(
                INFO.stFROMPROFILE.szID, INFO.stFROMPROFILE.szNICK, 0, uiMessage.text, INFO.nHMSGIDX, INFO.nLMSGIDX);
        }
        else if (Application.loadedLevelName.Equals("SCMainHome"))
        {
            MainHomeSocketProcess.Instance.PP_SendMessage(
                INFO.stFROMPROFILE.szID, INFO.stFROMPROFILE.szNICK, 0, uiMessage.text, INFO.nHMSGIDX, INFO.nLMSGIDX);
        }
    }

    private void OnCancel()
    {
        EnableWindow(false);

        if (bCloseMessageView)
        {
            bCloseMessageView = false;

            PANEL_MessageView.Instance.EnableWindow(false);
        }
    }

    /// <summary>
    /// Empty input disables Send again, so clearing the text after typing also disables it.
    /// </summary>
    private void OnSubmit()
    {
        if (uiMessage.text.Length > 0)
        {
            ubSend.isEnabled = true;
        }
        else
        {
            ubSend.isEnabled = false;
        }
    }
}
