/*
 * Runs the bottom navigation bar: it fills the button captions, switches scenes when a button is
 * pressed, and shows the unread-message badge and the notice and other-games marks. Badge state
 * lives in static fields, so a new bar instance in the next scene shows the same marks when Start
 * applies them. Each navigation handler does nothing when its target scene is already loaded.
 * Otherwise it resets the connection first. From SCMyInfo it hands the choice to
 * MyInfoInterface.NextScene as a bit flag, and from other scenes it loads the target scene through
 * gPTBuffer.
 */
using UnityEngine;

public class PANEL_LayerBottom : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and never cleared, so it keeps pointing at the last bar that woke.
    /// </summary>
    public static PANEL_LayerBottom Instance = null;

    public UILabel ulBtnNotice;
    public UILabel ulBtnGames;
    public UILabel ulBtnMyInfo;
    public UILabel ulBtnFriends;
    public UILabel ulBtnOption;

    public UISprite usFriendMessageCount;
    public UILabel ulFriendMessageCount;

    public UISprite usNoticeNew;
    public UISprite usGamesNew;

    /// <summary>
    /// Static so the values outlive the scene's bar instance; Start pushes them back onto the
    /// sprites.
    /// </summary>
    private static int iNewMessageCount;
    private static bool bNewNotice;
    private static bool bNewGames;


    /// <summary>
    /// Bit flags that name a destination for MyInfoInterface.NextScene; this file passes only the
    /// news, other-games, friends and option flags.
    /// </summary>
    public const uint ActiveMainHomeScene = 1 << 16;
    public const uint ActiveMyInfoScene = 1 << 0;
    public const uint ActiveFriendsScene = 1 << 1;
    public const uint ActiveShopScene = 1 << 2;
    public const uint ActiveNewsScene = 1 << 3;
    public const uint ActiveOptionScene = 1 << 4;
    public const uint ActiveOtherGamesScene = 1 << 5;
    public const uint ActiveLoginScene = 1 << 6;

    void Awake() { Instance = this; }

    /// <summary>
    /// Captions are set before the badges so the bar is complete on its first frame.
    /// </summary>
    void Start() {
        SetUIText();
        // The first bar after login shows the login reply's unread messages and notice mark.
        if (gPTBuffer.LastSceneName().Equals("SCLogin") && gPTBuffer.INFO_CONNECT != null) {
            iNewMessageCount = gPTBuffer.INFO_CONNECT.stNOTICEINFO.nNEWMSGCNT;
            bNewNotice = gPTBuffer.INFO_CONNECT.stNOTICEINFO.nNEWNOTICE > 0;
        }
        // Runs on every start, not just after login, so a count of 3 left by an earlier scene
        // shows "3" again.
        SetMessageCountOfFriends(iNewMessageCount);
        SetNoticeNewMark(bNewNotice);
        SetOtherGamesNewMark(bNewGames);
    }

    public void SetUIText()
    {
        ulBtnNotice.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_NOTICE);
        ulBtnGames.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_OTHER);
        ulBtnMyInfo.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_MYINFO);
        ulBtnFriends.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_FRIENDS);
        ulBtnOption.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_BTN_OPTION);
    }

    void OnNotice() {
        if (Application.loadedLevelName.Equals("SCNews")) return;

        // Called only after the same-scene check, so pressing the current scene's button leaves
        // the connection alone.
        gPTBuffer.ResetConnection();

        // My Info chooses its own exit, so it gets the news flag instead of a direct scene load.
        if (Application.loadedLevelName.Equals("SCMyInfo")) MyInfoInterface.Instance.NextScene(ActiveNewsScene);
        else gPTBuffer.SceneNews();
    }

    void OnGames() {
        if (Application.loadedLevelName.Equals("SCOtherGames")) return;

        gPTBuffer.ResetConnection();

        if (Application.loadedLevelName.Equals("SCMyInfo")) MyInfoInterface.Instance.NextScene(ActiveOtherGamesScene);
        else gPTBuffer.SceneOtherGames();
    }

    /// <summary>
    /// Unlike the other buttons, My Info is reached from known scenes by sending a my-page request
    /// through that scene's socket process; only other scenes load it directly.
    /// </summary>
    void OnMyInfo() {
        if (Application.loadedLevelName.Equals("SCMyInfo")) return;

        gPTBuffer.ResetConnection();

        if (Application.loadedLevelName.Equals("SCMainHome")) MainHomeSocketProcess.Instance.PP_MyPageReq();
        else if (Application.loadedLevelName.Equals("SCFriends")) FriendsSocketProcess.Instance.PP_MyPageReq();
        else if (Application.loadedLevelName.Equals("SCNews")) NewsSocketProcess.Instance.PP_MyPageReq();
        else if (Application.loadedLevelName.Equals("SCOption")) OptionSocketProcess.Instance.PP_MyPageReq();
        else if (Application.loadedLevelName.Equals("SCOtherGames")) OtherGamesSocketProcess.Instance.PP_MyPageReq();
        else if (Application.loadedLevelName.Equals("SCStore")) StoreSocketProcess.Instance.PP_MyPageReq();
        else gPTBuffer.SceneMyInfo();
    }

    void OnFriends() {
        if (Application.loadedLevelName.Equals("SCFriends")) return;

        gPTBuffer.ResetConnection();

        if (Application.loadedLevelName.Equals("SCMyInfo")) MyInfoInterface.Instance.NextScene(ActiveFriendsScene);
        else gPTBuffer.SceneFriends();
    }

    void OnOption() {
        if (Application.loadedLevelName.Equals("SCOption")) return;

        gPTBuffer.ResetConnection();

        if (Application.loadedLevelName.Equals("SCMyInfo")) MyInfoInterface.Instance.NextScene(ActiveOptionScene);
        else gPTBuffer.SceneOption();
    }

    /// <summary>
    /// Stores n as the shared count; only a positive n shows the sprite and the label, so 5 shows
    /// "5", while 0 or a negative value hides both and leaves the old text unseen.
    /// </summary>
    public void SetMessageCountOfFriends(int n)
    {
        iNewMessageCount = n;

        if (n > 0) {
            usFriendMessageCount.enabled = true;
            ulFriendMessageCount.enabled = true;
            ulFriendMessageCount.text = iNewMessageCount.ToString();
        }
        else {
            usFriendMessageCount.enabled = false;
            ulFriendMessageCount.enabled = false;
        }
    }

    /// <summary>
    /// Keeps the flag static so later bars show the same notice mark.
    /// </summary>
    public void SetNoticeNewMark(bool onOff)
    {
        bNewNotice = onOff;
        usNoticeNew.enabled = bNewNotice;
    }

    /// <summary>
    /// Same as the notice mark, for the other-games sprite.
    /// </summary>
    public void SetOtherGamesNewMark(bool onOff)
    {
        bNewGames = onOff;
        usGamesNew.enabled = bNewGames;
    }
}
