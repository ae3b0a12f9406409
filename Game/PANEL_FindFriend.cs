/*
 * Runs a friend search window. The typed nickname goes to FriendsSocketProcess, and UpdateInfos
 * rebuilds the result list under a UIGrid, with one FindFriendItem per returned profile. Opening
 * the window moves it forward, fades in a backing sprite and clears the input. Closing it moves
 * the window back and destroys the listed items. isVisiable mirrors the last EnableWindow call.
 */
using UnityEngine;

public class PANEL_FindFriend : MonoBehaviour
{
    public static PANEL_FindFriend Instance;

    public UILabel ulTitle;
    public UILabel ulBtnFind;
    public UILabel ulBtnCancel;
    public UIInput uiNickName;

    public GameObject pfITEM;
    public UIGrid ugRoot;

    public UISprite sprWScreen;

    bool isVisiable;
    R_INFO_FINDFRIEND friendINFO;

    // Use this for initialization
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Hiding before the texts are set also runs ResetContents, so the grid starts empty.
        EnableWindow(false);
        SetUIText();
    }

    void SetUIText()
    {
        ulTitle.text = LTEXTUI.get(LTEXTUIIDX.FRIENDS_T_FIND);
        ulBtnFind.text = LTEXTUI.get(LTEXTUIIDX.FRIENDS_B_FIND);
        ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CLOSE);

        uiNickName.mDefaultText = LTEXTUI.get(LTEXTUIIDX.FRIENDS_I_FIND_INPUT);
        uiNickName.text = string.Empty;
    }




    void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1.0f, 1.0f, 1.0f, blend);
    }

    void ResetContents()
    {
        FindFriendItem[] litems = ugRoot.gameObject.GetComponentsInChildren<FindFriendItem>();

        // Items are walked from last to first, and each avatar texture is released through
        // AvtDownloader before its object is destroyed. DestroyImmediate removes them at once, so
        // a Reposition later in the same frame does not count them.
        for (int i = 0, max = litems.Length; i < max; ++i)
        {
            AvtDownloader.Instance.SetBreakUITexture(litems[max - 1 - i].utPhoto);
            DestroyImmediate(litems[max - 1 - i].gameObject);
        }
    }

    public void UpdateInfos(R_INFO_FINDFRIEND infos)
    {
        ResetContents();

        friendINFO = infos; // 검색조건과 리스트를 가진 정보

        for (int i = 0; i < friendINFO.lRESULTPROFILE.Count; ++i)
        {
            GameObject goItem = NGUITools.AddChild(ugRoot.gameObject, pfITEM);

            FindFriendItem fitem = goItem.GetComponent<FindFriendItem>();

            // Every item gets its own profile together with the single friend type carried by the
            // search info.
            fitem.UpdateInfo(friendINFO.lRESULTPROFILE[i], friendINFO.stFRIENDTYPE);
        }

        ugRoot.Reposition();
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff)
        {
            transform.localPosition = new Vector3(0, 0, -20.0f);

            SetBlendWallScreen(0.0f);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            // The backing sprite fades from alpha 0, set just above, up to 0.7, and is then placed
            // in active mode with the manager's aniAutoDel setting.
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.7f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);

            uiNickName.mDefaultText = LTEXTUI.get(LTEXTUIIDX.FRIENDS_I_FIND_INPUT);
            uiNickName.text = string.Empty;
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10.0f);

            ResetContents();
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    public bool isEnable()
    {
        return isVisiable;
    }

    // 버튼처리

    void OnFind()
    {
        // An empty nickname sends no request.
        if (uiNickName.text.Length == 0)
            return;

        FriendsSocketProcess.Instance.PP_FindFriend(uiNickName.text);
    }

    void OnCancel()
    {
        EnableWindow(false);
    }
}
