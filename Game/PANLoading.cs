using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// Full-screen overlay with an 8-frame spinner and a timeout that resets the connection when it
/// expires.
/// </summary>
public class PANLoading : MonoBehaviour {

	public static PANLoading Instance = null;

	public UISprite sprWScreen;
	public UILabel uIAPState;
	public UISprite usBorder;

	private bool activeMode = false;
	private float frameTick = 0.0f;
	private float[] orgPos = null;
	private float[] orgCirclePos = null;

	private LOADING_TYPE actionType = LOADING_TYPE.CONNECTING;

	private bool bLockProcess = false;

	private int iAniFrameCount = 0;

	public float timeout = 0.0f;
	public float pasttime = 0.0f;


	// Use this for initialization
	void Awake()
	{
		Instance = this;
		orgPos = LogicHelper.ConvertToFloatArray (this.transform.localPosition);
		// Hidden depth is forced to z 10; shown it sits at z -110 above other panels.
		orgPos[2] = 10.0f;
	}

	// Use this for initialization
	void Start () {
		EnableWindow(false);

		// These scenes open with the overlay already showing while they connect.
		if(UnityEngine.Application.loadedLevelName.Equals("SCMainHome"))
			EnableShow(LOADING_TYPE.CONNECTING, true);

		if(UnityEngine.Application.loadedLevelName.Equals("SCFriends"))
			EnableShow(LOADING_TYPE.CONNECTING, true);

		if(UnityEngine.Application.loadedLevelName.Equals("SCNews"))
			EnableShow(LOADING_TYPE.CONNECTING, true);

		if(UnityEngine.Application.loadedLevelName.Equals("SCStore"))
			EnableShow(LOADING_TYPE.CONNECTING, true);
	}
	
	// Update is called once per frame
	void Update () {
		// A timeout of 0 means no timeout; on expiry the connection is reset, and the failure
		// message is skipped in the lobby and game scenes.
		if(this.timeout != 0 && pasttime > timeout)
		{
			EnableWindow(false);
			gPTBuffer.ResetConnection();

			if (Application.loadedLevelName.Equals("SCGameLobby")==false
			    	&& Application.loadedLevelName.Equals(gPTBuffer.GameSceneName)==false) {
				PANEL_ScrollMessage.Instance.ShowMessage(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			}
			this.timeout = 0.0f;
			this.pasttime = 0.0f;
		}
		else if(this.timeout != 0 && this.pasttime < this.timeout)
			pasttime += Time.smoothDeltaTime;

		if(activeMode == false)
			return;

		frameTick += Time.deltaTime;

		// Spinner advances every 0.1 s, cycling sprites Loading_1..Loading_8.
		if(frameTick < 0.1f)
			return;

		frameTick = 0.0f;

		iAniFrameCount += 1;

		if(iAniFrameCount >= 8)
			iAniFrameCount = 0;

		usBorder.spriteName = "Loading_"+(iAniFrameCount+1).ToString();
		usBorder.MakePixelPerfect();
	}

	void SetBlendWallScreen(float blend)
	{
		sprWScreen.color = new Color(1.0f, 1.0f, 1.0f, blend);
	}

	public void EnableWindow(bool onOff)
	{
		// While locked, every show and hide call is ignored, so the overlay keeps its current
		// state.
		if (bLockProcess)
			return;

		if(onOff)
		{
			pasttime = 0.0f;
			if(uIAPState != null)
				uIAPState.text = string.Empty;
			this.transform.localPosition = new Vector3(orgPos[0], orgPos[1], -110.0f);
			SetBlendWallScreen(0.0f);

			// ONLY_CIRCLE skips the backdrop fade, leaving the backdrop at alpha 0.
			if(actionType != LOADING_TYPE.ONLY_CIRCLE)
			{
				AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
				AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0, 0.5f); // 최대FPS/TOTAL/시작/끝
				AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject, true, AniTickMgr.Instance.aniAutoDel);
			}
		}
		else
		{
			this.timeout = 0.0f;
			this.pasttime = 0;
			this.transform.localPosition = new Vector3(orgPos[0], orgPos[1], orgPos[2]);
		}
		
		// EnableShow overrides activeMode after this call for each type.
		activeMode = onOff;
		this.gameObject.SetActive(onOff);
	}

	public void IAPMessage(string msg)
	{
		if(uIAPState != null)
			uIAPState.text = msg;
	}

	public void EnableShow(LOADING_TYPE type, bool bShow)
	{
		if (bLockProcess)
			return;

		actionType = type;

		if (bShow)
		{
			timeout = gPTBuffer.connectionTimeout;
			pasttime = 0;
		}
		
		if(!bShow)
		{
			this.timeout = 0.0f;
			this.pasttime = 0;
		}

		// BLOCK_INPUT shows the overlay with the spinner frozen, only blocking touches.
		EnableWindow(bShow);
		if(bShow)
		{
			switch(type)
			{
			case LOADING_TYPE.BLOCK_INPUT:
				activeMode = false;
				break;
			case LOADING_TYPE.CONNECTING:
				activeMode = true;
				break;
			case LOADING_TYPE.LOADING:
				activeMode = true;
				break;
			case LOADING_TYPE.ONLY_CIRCLE:
				activeMode = true;
				break;
			}
			frameTick = 0.0f;
		}
	}

	public void EnableIAPShow(bool bShow)
	{
		if (bLockProcess)
			return;
		
		if (bShow)
		{
			// Purchases get a fixed 300 s timeout instead of the connection timeout.
			timeout = 300.0f;
			pasttime = 0;
			
			activeMode = true;
		}
		
		EnableWindow(bShow);
	}
	
	public void SetLockProcess(bool onOff)
	{
		bLockProcess = onOff;
	}
}
