/*
 * Collects a Cydazo ID and password, passes them to webCydazoCheckIn.Instance.Login, and checks
 * for the answer each frame. OnOk stores the typed pair, starts the login and shows the loading
 * indicator. Update then reads the web object's result code and resets it to 0. On code 1 it keeps
 * the returned nickname, sends the message registered through SetConfirmEvent and hides the
 * window. Any other nonzero code shows the error label and leaves the window open for another try.
 */
using UnityEngine;

public class PANEL_CydazoCheck : MonoBehaviour
{
    public static PANEL_CydazoCheck Instance;
    public UILabel ulTitle;
    public UILabel ulID;
    public UILabel ulPassword;
    public UILabel ulMessage;
    public UILabel ulBtnOk;
    public UILabel ulBtnCancel;
    public UIInput uiID;
    public UIInput uiPassword;
    public UISprite sprWScreen;
    /// <summary>
    /// Copies of the last ID and password passed to Login. They are set before the result arrives
    /// and are not cleared on failure or when the window closes.
    /// </summary>
    private string checkedLoginID;
    private string checkedLoginPW;
    private string checkedReturnNick;
    private bool isVisiable;
    /// <summary>
    /// Target and method name for SendMessage after a successful login; both must be non-null for
    /// the message to be sent.
    /// </summary>
    private GameObject afterEventObject;
    private string afterEventFunc;

    void Awake()
    {
        Instance = this;

        checkedLoginID = string.Empty;
        checkedLoginPW = string.Empty;
    }

    // Use this for initialization
    void Start()
    {
        EnableWindow(false);
        SetUIText();
    }

    private void SetUIText()
    {
        ulTitle.text = "Cydazo";
        ulID.text = "I D";
        ulPassword.text = "Password";
        ulMessage.text = LTEXTUI.get(LTEXTUIIDX.LINKAGE_CYDAZO_IDPW_ERR);
        // The error text is loaded once but kept hidden until an empty or failed submission calls
        // SetTipMessage.
        ulMessage.enabled = false;
        ulBtnOk.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
        ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
    }

    void Update()
    {
        // Update runs only while this GameObject is active, so results are picked up only while
        // the window is shown. Any nonzero code counts as an answer.
        if (webCydazoCheckIn.Instance.GetResultCode() != 0)
        {
            PANLoading.Instance.EnableWindow(false);
            int resultCode = webCydazoCheckIn.Instance.GetResultCode();
            // Reset to 0 before acting, so the same result is not handled again on the next frame.
            webCydazoCheckIn.Instance.SetResultCode(0);
            if (resultCode == 1) // 성공
            {
                checkedReturnNick = webCydazoCheckIn.Instance.GetCydazoNickName();

                if (afterEventObject != null && afterEventFunc != null)
                {
                    // The receiver can read the nickname and the stored ID and password through
                    // the getters from inside this message.
                    afterEventObject.SendMessage(afterEventFunc);
                }                

                OnCancel();                
                return;
            }
            else 
            {
                SetTipMessage();
            }
        }
    }

    private void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1, 1, 1, blend);
    }

    private void SetTipMessage()
    {
        ulMessage.enabled = true;
    }

    public bool isEnable()
    {
        return isVisiable;
    }
    
    public void SetConfirmEvent(GameObject obj, string eventFunc)
    {
        afterEventObject = obj;
        afterEventFunc = eventFunc;
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff == true)
        {
            transform.localPosition = new Vector3(0, 0, -45);

            SetBlendWallScreen(0);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            // The backing sprite fades from alpha 0 to 0.70 with a duration argument of 60. The
            // blend is set to 0 just before so the fade starts from transparent.
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.00f, 0.70f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);

            // Both inputs are cleared every time the window is shown, so reopening never shows the
            // previous entry.
            uiID.text = string.Empty;
            uiPassword.text = string.Empty;
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10);
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    public string GetCheckedID()
    {
        return this.checkedLoginID;
    }

    public string GetCheckedPassword()
    {
        return this.checkedLoginPW;
    }

    public string GetCheckedReturnNick()
    {
        return this.checkedReturnNick;
    }

    private void OnOk()
    {
        // If either field is empty, the error label is shown and Login is not called.
        if (uiID.text.Length == 0 || uiPassword.text.Length == 0)
        {
            SetTipMessage();
            return;
        }

        // Stored before the request so the getters return what was sent once the success message
        // arrives.
        checkedLoginID = uiID.text;
        checkedLoginPW = uiPassword.text;

        webCydazoCheckIn.Instance.Login(uiID.text, uiPassword.text);
        PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
    }

    private void OnCancel()
    {
        EnableWindow(false);
    }
}
