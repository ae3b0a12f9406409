/*
 * Shows a remaining-time readout built from four digit sprites, and raises a limit-over message
 * box once. The time value lives in the static cutNowTime and is pushed in from outside through
 * SetCutNowTime or EnableCutTimeInfo; nothing here counts it down. Showing the panel opens a
 * 3-second window. During that window Update redraws the digits about once a second from the
 * latest value, then hides the panel. Update also polls isGameTimeOver every frame and raises the
 * message on the first negative time value this instance sees.
 */
using UnityEngine;

public class PANEL_CutTimeInfo : MonoBehaviour {

    public static PANEL_CutTimeInfo Instance = null;

	// Use this for initialization
    void Awake()
    {
        // Instance points at the panel that woke most recently; cutNowTime is static and is not
        // reset here, so a value set earlier carries over.
        Instance = this;
        ActCutTimeInfo = false;
        cutTimeDelay = 0.0f;
        cutTimeCheckTick = 0.0f;
        bGameTimeOver = false;
    }


    public UIPanel upCutTimeInfo;
    public UISprite[] uCutTimeNums;
    public UILabel ulCutTimeInfo;

    bool ActCutTimeInfo;
    float cutTimeDelay;
    float cutTimeCheckTick;

    static int cutNowTime;
    public static float cutTimeStartTick;

	// Use this for initialization
	void Start () {
        SetUIText();

        EnableCutTimeInfo(false,0);        
	}

    void SetUIText()
    {

        ulCutTimeInfo.text = LTEXTUI.get(LTEXTUIIDX.COMMON_T_CUTTIME);
        
    }


 
    bool bGameTimeOver;

	// Update is called once per frame
	void Update () {
        // 컷타임 정보 화면 표시
        if (ActCutTimeInfo)
        {
            cutTimeDelay -= Time.deltaTime;
            cutTimeCheckTick += Time.deltaTime;

            // The hide check is tested before the redraw, so once the 3 seconds run out the panel
            // closes without a final refresh.
            if (cutTimeDelay < 0.0f)
            {
                EnableCutTimeInfo(false,0);
            }
            else if (cutTimeCheckTick > 1.0f)
            {
                cutTimeCheckTick = 0.0f;
                int setCutTime = cutNowTime;
                if (setCutTime < 0)
                    setCutTime = 0;

                UpdateCutTime(setCutTime);
            }
        }

        // bGameTimeOver latches, so the message box opens at most once per panel lifetime even
        // while the time stays negative.
        if (bGameTimeOver == false && isGameTimeOver())
        {
            bGameTimeOver = true;

            PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.T_LIMIT_OVER));
        }
	}

    void OnCutTimeCheck()
    {
        ToggleCutTimeWin();
    }

    void UpdateCutTime(int nowTime)
    {
        // Example: 3725 gives 62 minutes and 5 seconds, so the sprites read NP2, NP6, NP5, NP0.
        int min_ten = (nowTime / 60);
        int sec_ten = (nowTime % 60);

        // Only minutes are clamped, to keep two digits: 6000 seconds gives 100 minutes, shown as
        // 99 with 0 seconds.
        if (min_ten > 99)
            min_ten = 99; // 디자인상 99분까지만 출력.
        
        // Slot 0 holds the minute ones digit and slot 1 its tens digit; slots 2 and 3 do the same
        // for seconds.
        uCutTimeNums[0].spriteName = "NP" + (min_ten % 10);
        uCutTimeNums[1].spriteName = "NP" + (min_ten / 10);
        uCutTimeNums[2].spriteName = "NP" + (sec_ten % 10);
        uCutTimeNums[3].spriteName = "NP" + (sec_ten / 10);
    }

    public void SetCutNowTime(int nowTime)
    {
        int oldCutTime = cutNowTime;
        cutNowTime = nowTime;
        cutTimeStartTick = 0;

        // Only a change away from zero opens the panel by itself; later updates just change what
        // the next redraw shows. ShowCutTimeInfo still ignores a new value of zero or less.
        if(oldCutTime == 0)
            ShowCutTimeInfo();
        
    }

    public void EnableCutTimeInfo(bool onOff, int nowTime)
    {
        if (onOff)
        {
            cutNowTime = nowTime;
            UpdateCutTime(cutNowTime);
            // Each opening restarts both the 3-second visibility window and the one-second redraw
            // timer.
            cutTimeDelay = 3.0f;
            cutTimeCheckTick = 0.0f;
            cutTimeStartTick = 0.0f;

            ActCutTimeInfo = true;
        }
        else
        {
            ActCutTimeInfo = false;
        }

        upCutTimeInfo.gameObject.SetActive(onOff);
    }

    public void ToggleCutTimeWin()
    {
        if (ActCutTimeInfo)
        {
            EnableCutTimeInfo(false, 0);
        }
        else
        {
            ShowCutTimeInfo();
        }
    }

    public void ShowCutTimeInfo()
    {
        if (cutNowTime > 0)
        {
            int setCutTime = cutNowTime;
            if (setCutTime < 0)
                setCutTime = 0;
            EnableCutTimeInfo(true, setCutTime);
        }
    }

    public bool isGameTimeOver()
    {
        // Zero means no limit is set; only a negative value counts as over.
        if (cutNowTime == 0)
            return false;

        int setCutTime = cutNowTime;
        if (setCutTime < 0)
            return true;

        return false;
    }
}
