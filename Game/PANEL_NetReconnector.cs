/*
 * A shared yes/no or OK dialog. The caller passes the text and a callback, and the pressed button
 * reports QA_ACK.YES, NO or OK to that callback once the window has closed. SetMessage sizes the
 * background and places the buttons and info label from the text's height. SetInfoMessage and
 * SetLineEnv are called after MessageYesNo or MessageOK; SetLineEnv appends two title/value lines
 * to the text already set. Hiding drops the callback and the info label, so each question has to
 * set them again.
 */
using UnityEngine;
public class PANEL_NetReconnector : MonoBehaviour
{
    public delegate void OnQA_Ack(QA_ACK ack);
    public static PANEL_NetReconnector Instance;
    public UILabel _scMsg;
    public UILabel ulInfo;
    public UIButton[] ubYesNoOK;
    public UISprite sprWScreen;
    public UILabel ulYesLabel;
    public UILabel ulNoLabel;
    public UILabel ulOKLabel;
    public UISlicedSprite uslGnd;
    public UIPanel upButtons;
    public object argValue;
    private bool isVisiable;
    public OnQA_Ack OnAck;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        EnableWindow(false);
        SetUIText();
    }

    private void SetUIText()
    {
        ulYesLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
        ulNoLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CANCEL);
        ulOKLabel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_OK);
    }

    private void SetBlendWallScreen(float blend)
    {
        sprWScreen.color = new Color(1, 1, 1, blend);
    }

    /// <summary>
    /// The background grows by 32 per unit of relativeSize.y, and the buttons move down by 16 per
    /// unit; the info label sits 50 above the buttons. With relativeSize.y 3, the background is 296
    /// high, the buttons are at y -98 and the info label at -48.
    /// </summary>
    private void SetMessage(string msg)
    {
        _scMsg.text = msg;

        uslGnd.transform.localScale = new Vector3(
            uslGnd.transform.localScale.x, 200 + (_scMsg.relativeSize.y * 32f), uslGnd.transform.localScale.z);

        upButtons.transform.localPosition = new Vector3(
            upButtons.transform.localPosition.x, -(50 + (_scMsg.relativeSize.y * 16f)), upButtons.transform.localPosition.z);

        ulInfo.transform.localPosition = new Vector3(
            ulInfo.transform.localPosition.x, upButtons.transform.localPosition.y + 50, ulInfo.transform.localPosition.z);
    }

    public void EnableWindow(bool onOff)
    {
        if (onOff == true)
        {
            transform.localPosition = new Vector3(0, 0, -55);

            SetBlendWallScreen(0);
            AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
            AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.00f, 0.70f);
            AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, 10);
            // Cleared so a later dialog cannot call an earlier caller's callback. The button
            // handlers copy it before this runs.
            OnAck = null;
            ulInfo.enabled = false;
        }

        gameObject.SetActive(onOff);
        isVisiable = onOff;
    }

    public bool isEnable()
    {
        return isVisiable;
    }

    public void SetInfoMessage(string infoMsg)
    {
        ulInfo.text = infoMsg;
        ulInfo.enabled = true;
    }

    /// <summary>Two "title value" lines under the question, such as the two IDs being linked.</summary>
    public void SetLineEnv(string szTitle1, string szValue1, string szTitle2, string szValue2)
    {
        // Must follow MessageYesNo or MessageOK, since it appends to the current _scMsg text and
        // lays out again for the longer text.
        SetMessage(_scMsg.text + "\n" + szTitle1 + " " + szValue1 + "\n" + szTitle2 + " " + szValue2);
    }

    public void MessageYesNo(string msg, OnQA_Ack eventAck)
    {
        SetMessage(msg);
        OnAck = eventAck;
        
        EnableWindow(true);

        // Indices 0 and 1 are the yes and no buttons, and index 2 is the single OK button.
        ubYesNoOK[0].gameObject.SetActive(true);
        ubYesNoOK[1].gameObject.SetActive(true);
        ubYesNoOK[2].gameObject.SetActive(false);
    }

    public void MessageOK(string msg, OnQA_Ack eventAck)
    {
        SetMessage(msg);
        OnAck = eventAck;
        
        EnableWindow(true);

        ubYesNoOK[0].gameObject.SetActive(false);
        ubYesNoOK[1].gameObject.SetActive(false);
        ubYesNoOK[2].gameObject.SetActive(true);
    }

    private void OnYES()
    {
        // Copied first because EnableWindow(false) sets OnAck to null. The callback then runs with
        // the window closed, so it can open this dialog again with a new callback.
        OnQA_Ack onAck = OnAck;

        EnableWindow(false);

        if (null != onAck)
        {
            onAck(QA_ACK.YES);
        }
    }

    private void OnNO()
    {
        OnQA_Ack onAck = OnAck;

        EnableWindow(false);

        if (null != onAck)
        {
            onAck(QA_ACK.NO);
        }
    }

    private void OnOK()
    {
        OnQA_Ack onAck = OnAck;

        EnableWindow(false);

        if (null != onAck)
        {
            onAck(QA_ACK.OK);
        }
    }
    
}
