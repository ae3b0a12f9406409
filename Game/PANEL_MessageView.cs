/*
 * Shows one received message with the sender's nickname, text and avatar, and offers reply, cancel
 * and block actions. SetEnviroment must run after EnableWindow(true), because hiding clears INFO.
 * Reply opens PANEL_MessageReply on the same INFO, with a flag that makes its cancel close this
 * view too. Block copies the sender into a profile record and sends a block request through
 * FriendsSocketProcess.
 */
using UnityEngine;

public class PANEL_MessageView : MonoBehaviour
{
    public static PANEL_MessageView Instance;
    public UITexture utPhoto;
    public UILabel ulIDNick;
    public UILabel ulMessage;
    public UILabel ulBtnReply;
    public UILabel ulBtnCancel;
    public UISprite sprWScreen;

    private stINFO_MESSAGE INFO;
    private bool isVisiable;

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
        ulBtnReply.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_REPLY);
        ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1, 1, 1, blend);
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff == true)
        {
            transform.localPosition = new Vector3(0, 0, -40);

            SetBlendWallScreen(0);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 30, 0.00f, 0.70f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10);
            // Cleared on hide, so SetEnviroment has to run again before Reply or Block can read
            // it.
            INFO = null;
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    public bool isEnable()
    {
        return isVisiable;
    }

    public void SetEnviroment(stINFO_MESSAGE info)
    {
        // A null message is logged and ignored, leaving the previous INFO and labels in place.
        if (info == null)
        {
            Debug.Log("PANEL_MessageView:SetEnviroment, #ERROR info == null");
            return;
        }

        INFO = info;
        ulIDNick.text = INFO.stFROMPROFILE.szNICK;
        ulMessage.text = INFO.szMSG;
        // The second argument is true only when the sender has a photo path. The avatar size here
        // is 64x64, against 78x78 in the reply panel.
        AvtDownloader.Instance.reqAvatar(false, INFO.stFROMPROFILE.szPHOTO.Length > 0 ? true : false,
            false, INFO.stFROMPROFILE.szPHOTO, null, utPhoto, 64, 64, false, false, INFO.stFROMPROFILE.nSEX);
    }

    private void OnReply()
    {        
        // EnableWindow comes before SetEnviroment because only hiding clears the reply panel's
        // INFO. Passing true makes the reply's cancel close this view as well.
        PANEL_MessageReply.Instance.EnableWindow(true);
        PANEL_MessageReply.Instance.SetEnviroment(INFO, true);
    }

    private void OnCancel()
    {
        EnableWindow(false);
    }

    private void OnBlock()
    {
        // Copies only the sender fields needed for the block request; all three friend-type flags
        // are set to 0.
        stINFO_LISTPROFILE profile_info = new stINFO_LISTPROFILE();

        profile_info.szID = INFO.stFROMPROFILE.szID;
        profile_info.szNICK = INFO.stFROMPROFILE.szNICK;
        profile_info.szPHOTO = INFO.stFROMPROFILE.szPHOTO;
        profile_info.nSEX = INFO.stFROMPROFILE.nSEX;
        profile_info.nAUTHPHONE = INFO.stFROMPROFILE.nAUTHPHONE;

        stINFO_FRIENDTYPE friend_Type = new stINFO_FRIENDTYPE();
        friend_Type.nISPHONE = 0;
        friend_Type.nISFACEBOOK = 0;
        friend_Type.nISONGAME = 0;

        FriendsSocketProcess.Instance.PP_BlockFriend(GAME_STATE.BLOCKUSERADD, profile_info, friend_Type, 0, 0, 0);
    }
}
