using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The block game's scene: runs the board each frame, takes the clicks on its blocks, and keeps
/// and shows the score, the combo, the bomb gauge and fever mode. A combo of FEVER_COMBO starts
/// fever mode; the board stops it. A round lasts PLAY_TIME; a round started from the home then
/// sends its result and goes home after showing the server's reply.
/// </summary>
public class GamePlayMgr : MonoBehaviour
{
	public enum GAME_STEP
	{
		IS_READY,
		IS_PLAYING,
	}

	public enum GAME_MODE
	{
		MODE_NORMAL,
		MODE_FEVER,
	}

	public const int FEVER_COMBO = 10;
	public const int PLAY_TIME = 60;

	/// <summary>The home's start reply for the next round; a round opened without one reports nothing.</summary>
	public static R_INFO_GAMESTARTREQ START;
	/// <summary>The last result, whose coins and level the home's top bar takes.</summary>
	public static R_INFO_GAMERESULTREQ RESULT;

	/// <summary>Seconds since the game began.</summary>
	public static float _fSysTime;
	/// <summary>Runs the sprites' frame animations.</summary>
	public static AniTickMgr g_AniMgr;
	/// <summary>Runs the objects' move animations.</summary>
	public static AniTickMgr g_NewAniMgr;

	static GamePlayMgr _instance;

	public UILabel _ulScore;
	public UILabel _ulCombo;
	public UILabel _ulBombGauge;
	public UILabel _ulMode;
	public UISprite _sprBombCat;
	public UILabel _ulTime;

	public CBoard _board = new CBoard();
	GAME_STEP _step = GAME_STEP.IS_READY;
	GAME_MODE _mode = GAME_MODE.MODE_NORMAL;
	int _nScore;
	R_INFO_GAMESTARTREQ _start;
	List<stINFO_SCORELOG> _lScoreLog = new List<stINFO_SCORELOG>();
	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	public static GamePlayMgr GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
	}

	void Start()
	{
		g_AniMgr = AniTickMgr.Instance;
		g_NewAniMgr = AniTickMgr.Instance;
		_fSysTime = 0;
		_nScore = 0;
		_start = START;
		START = null;
		_ulScore.text = "0";
		_ulMode.text = _mode.ToString();
		_board.Board_Init();
		_step = GAME_STEP.IS_PLAYING;
	}

	void Update()
	{
		_fSysTime += Time.deltaTime;
		if (_step == GAME_STEP.IS_PLAYING)
		{
			_ulTime.text = System.Math.Max(0, (int)System.Math.Ceiling(PLAY_TIME - _fSysTime)).ToString();
			if (_fSysTime >= PLAY_TIME) GameOver();
		}
		_board.Board_Process(_step);
		while (_start != null && GameSocket.GetPacket(iData, bBuffer))
		{
			if ((IK)iData[0] == IK.R_INFO_GAMERESULTREQ) ShowResult(new R_INFO_GAMERESULTREQ(bBuffer));
			else if ((IK)iData[0] == IK.R_INFO_REQERR) PANMsgBox.Instance.MessageBox(string.Empty, new R_INFO_REQERR(bBuffer).szERRMSG, gameObject, "OnResultOK");
		}
	}

	/// <summary>The time is up: the board takes no more taps, and a round from the home reports its result.</summary>
	void GameOver()
	{
		_step = GAME_STEP.IS_READY;
		if (_start == null || !gPTBuffer.Reconnect()) return;
		S_INFO_GAMERESULTREQ req = new S_INFO_GAMERESULTREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.szGAMECODE = gPTBuffer.GetGameCode();
		req.nGAMESCORE = _nScore;
		req.nGAMEIDX_H = _start.nGAMEIDX_H;
		req.nGAMEIDX_L = _start.nGAMEIDX_L;
		req.nPLAYTIME = PLAY_TIME;
		req.lSCORELOG.AddRange(_lScoreLog);
		req.send();
	}

	/// <summary>Hearts and money go where the home reads them, coins and level to the home's top bar.</summary>
	void ShowResult(R_INFO_GAMERESULTREQ pInfo)
	{
		RESULT = pInfo;
		gPTBuffer.GameHeartInfo.Set(pInfo.nMAXGAMECNT, pInfo.nCURGAMECNT, pInfo.nCHARGETIME);
		gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H = pInfo.nGAMEMONEY_H;
		gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L = pInfo.nGAMEMONEY_L;
		gPTBuffer.stMyInfo.n64Money = gPTBuffer.__INT64(pInfo.nGAMEMONEY_H, pInfo.nGAMEMONEY_L);
		gPTBuffer.INFO_CONNECT.stMYLEVEL = pInfo.stMYLEVEL;
		string szMsg = pInfo.nGAMESCORE + " (+" + pInfo.nBONUSSCORE + ")\n" + LTEXTUI.get(LTEXTUIIDX.MYINFO_BESTSCORE) + " : " + gPTBuffer.GetMoneyString(pInfo.nBESTSCORE)
			+ "\n+" + pInfo.nGETCOIN + " coin, +" + gPTBuffer.GetMoneyString(pInfo.nGETGAMEMONEY) + " money";
		PANMsgBox.Instance.MessageBox(string.Empty, szMsg, gameObject, "OnResultOK");
	}

	void OnResultOK()
	{
		Application.LoadLevel("SCMainHome");
	}

	/// <summary>A block's sprite was clicked: a bomb goes off, any other block breaks with its group.</summary>
	void OnClickBlock(GameObject obj)
	{
		CBlock block = _board.FindBlock(obj);
		if (block == null)
			return;
		if (block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB || block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
			_board.ClickedBomb(obj, _step, _mode);
		else
			_board.ClickedBlock(obj, _step, _mode);
	}

	public GAME_STEP GetGameStep() { return _step; }
	public GAME_MODE GetGameMode() { return _mode; }

	public void SetBombGauge(int nGauge)
	{
		_ulBombGauge.text = nGauge.ToString();
	}

	/// <summary>Shows the combo count at the broken block (none when 0); FEVER_COMBO starts fever mode.</summary>
	public void SetCombo(int nCombo, Vector3 vPos)
	{
		_ulCombo.transform.localPosition = vPos;
		_ulCombo.text = nCombo > 0 ? nCombo + " COMBO" : string.Empty;
		if (nCombo >= FEVER_COMBO && _mode == GAME_MODE.MODE_NORMAL)
		{
			_mode = GAME_MODE.MODE_FEVER;
			_ulMode.text = _mode.ToString();
		}
	}

	public void FeverModeStop()
	{
		_mode = GAME_MODE.MODE_NORMAL;
		_ulMode.text = _mode.ToString();
	}

	/// <summary>The cat beside the gauge shows face nFace (2: a miss).</summary>
	public void SetBombCat(int nFace)
	{
		_sprBombCat.spriteName = "S_Cat" + nFace;
	}

	/// <summary>Each broken block scores 10 for each combo step, at least once; fever doubles it.</summary>
	public void SetScore(int nCombo, int nBreakCnt, bool bBomb, bool bItem)
	{
		int nPoint = nBreakCnt * 10 * System.Math.Max(1, nCombo);
		if (_mode == GAME_MODE.MODE_FEVER)
			nPoint *= 2;
		_nScore += nPoint;
		_ulScore.text = _nScore.ToString();
		_lScoreLog.Add(new stINFO_SCORELOG { nBLOCKCNT = nBreakCnt, nCURCOMBO = nCombo });
	}

}
