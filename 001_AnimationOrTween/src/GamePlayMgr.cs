using UnityEngine;

/// <summary>
/// The block game's scene: runs the board each frame, takes the clicks on its blocks, and keeps
/// and shows the score, the combo, the bomb gauge and fever mode. A combo of FEVER_COMBO starts
/// fever mode; the board stops it.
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

	public CBoard _board = new CBoard();
	GAME_STEP _step = GAME_STEP.IS_READY;
	GAME_MODE _mode = GAME_MODE.MODE_NORMAL;
	int _nScore;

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
		_ulScore.text = "0";
		_ulMode.text = _mode.ToString();
		_board.Board_Init();
		_step = GAME_STEP.IS_PLAYING;
	}

	void Update()
	{
		_fSysTime += Time.deltaTime;
		_board.Board_Process(_step);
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
	}

}
