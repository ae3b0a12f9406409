/*
 * Runs a 7 by 7 tap-to-break block board. It keeps a grid of block and item types in step with a
 * list of CBlock objects that own the sprites, and drives bursts, refills, bombs, items, combo and
 * the bomb gauge. A click goes through ClickedBlock or ClickedBomb, which ask CRules for the cells
 * to break, play the bursts and update the counters. They then call BoardRealignment, which drops
 * the remaining blocks, refills the empty cells and runs SetBoardInfo for bombs, items and score.
 * Board_Process is polled with the game step for the hint, the combo timeout and the gauge drain.
 * Board_Init must run before anything else, since it creates the grid cells, burst sprites and
 * parent lookups that later calls use.
 */
using UnityEngine;
using System.Collections.Generic;


// CBoard 객채는 게임 보드를 관리한다.
public class CBoard {

	private GameObject _objBombParent;				// 폭탄 오브젝트들의 부모 객채
	/// <summary>
	/// Found by path in Board_Init; BurstBlock plays the Animation component on this object to
	/// shake the board.
	/// </summary>
	private GameObject _objBlocksParent;				// 블록들의 부모
	/// <summary>
	/// Indexed [column, row]. Each cell mirrors the type and item of the CBlock at that position,
	/// and CRules reads only this grid, so every method that changes a block also writes its cell
	/// here.
	/// </summary>
	private CBoardInfo[,] _enBoard = new CBoardInfo[7,7];//현재 보드 정보
	/// <summary>
	/// One burst sprite per cell, made once in Board_Init and reused by every burst at that cell,
	/// so a burst never loads a sprite.
	/// </summary>
	public UISprite[,] _sprBurst = new UISprite[7,7];	//미리만든 터지는 블록들
	/// <summary>
	/// Filled by MakeBlock during placement. BoardRealignment moves broken blocks to vacated cells
	/// and recreates them instead of adding new ones, so FindBlock finds blocks here by their
	/// stored board position.
	/// </summary>
	private List<CBlock> _listAliveBlock = new List<CBlock>();//실제 생존해있는 블록들
	/// <summary>
	/// Hint sprites made by FindBlockHelp, kept so StopHelpBlockAni can delete them.
	/// </summary>
	List<UISprite> _listHelpBlock = new List<UISprite>();//도움말 블록
	// 게임 보드 정보를 표현하는 클래스
	public class CBoardInfo {
		/// <summary>
		/// BLOCK_NONE marks a cell emptied by a break until BoardRealignment refills it.
		/// </summary>
		public CBlock.BLOCK_TYPE blockType;
		public Item.ITEM_TYPE itemType;
		public CBoardInfo ()
		{
		}
	}

	// Time
	private float _fClickTime;
	/// <summary>
	/// Time of the last break; the combo ends once the window computed in Board_Process has passed
	/// since this time.
	/// </summary>
	private float _fComboTime;
	private float _fBombTime;
	private float _fMissSoundTime;
	/// <summary>
	/// Extra combo window set by BlockAniStart from how deep the new blocks fall.
	/// </summary>
	private float _fComboPlusTime;
	// Bool
	bool[] _listItem = new bool[2];
	/// <summary>
	/// True while a hint is up, or after a hint search found no group; it keeps Board_Process from
	/// calling FindBlockHelp again until a click clears it.
	/// </summary>
	private bool _bShowHelp;
	private bool _bCombo;
	/// <summary>
	/// Whether fever and change items may be placed this game; set by SetBombItemInfo, and cleared
	/// by Board_Init but kept by Board_ReSet.
	/// </summary>
	private bool _bFeverBomb;
	private bool _bChangeBomb;
	//int 
	int _nAccordBlockCnt;			// 아무 의미 없는 블록 생성 갯수
	/// <summary>
	/// Raised on each break and reset to 0 on a miss; at 15, SetBoardInfo tries to make a type
	/// bomb.
	/// </summary>
	private int _nTypeBombClickCnt;	// 타입폭탄 아이템을 만들기 위한 클릭 카운트 저장.
	/// <summary>
	/// At 10, SetBoardInfo places a fever item if fever items are enabled; a miss lowers it by 1,
	/// not below 0.
	/// </summary>
	private int _nFeverItemClickCnt;	// 피버폭탄 아이템을 만들기 위한 클릭 카운트 저장.
	/// <summary>
	/// At 20, SetBoardInfo places a change item if change items are enabled; a miss lowers it by 1,
	/// not below 0.
	/// </summary>
	private int _nChangeItemClickCnt;	// 체인지폭탄 아이템을 만들기 위한 클릭 카운트 저장.
	private int _nComboCnt;		// 콤보 카운트
	/// <summary>
	/// Gauge value: one is added per broken cell and 10 is taken off per miss. Each 100 reached is
	/// spent in SetBoardInfo on a cross bomb.
	/// </summary>
	private int _nBombCnt;		// 폭탄 게이지를 만들기 위한 카운트 저장 
	/// <summary>
	/// Cells broken by the last action, doubled for bomb breaks; SetBoardInfo passes it to
	/// SetScore.
	/// </summary>
	private int _nBreakBlockCnt;// 블럭이 깨진수
	/// <summary>
	/// Counts miss sounds for EasterEggCheck; a successful break sets it back to 0.
	/// </summary>
	private int _nMissSoundCnt;
	/// <summary>
	/// Every use checks each slot for null, so empty slots are skipped.
	/// </summary>
	UnityEngine.ParticleSystem[] _particleBomb = new UnityEngine.ParticleSystem[4];
	
	private CRules _rules = new CRules ();

	/// <summary>
	/// No bounds check; both indices must be 0 to 6.
	/// </summary>
	public CBlock.BLOCK_TYPE GetBlockType(int nCol, int nRow)
	{
		return _enBoard[nCol,nRow].blockType;
	}
	
	//블럭이 깨진수
	public int GetBreakBlock()
	{
		return _nBreakBlockCnt;
	}
	/// <summary>
	/// Board_ReSet keeps these values, while Board_Init clears them to false.
	/// </summary>
	public void SetBombItemInfo(bool bFeverBomb, bool bChangeBomb)
	{
		_bFeverBomb = bFeverBomb;
		_bChangeBomb = bChangeBomb;
	}
	
	public void SetIsCombo(bool bCombo)
	{
		_bCombo = bCombo;
	}
	public void SetAccordBlockCnt(int nCnt)
	{
		_nAccordBlockCnt = nCnt;
	}

	public void SetComboCnt(int nCnt = 0)
	{
		_nComboCnt = nCnt;
	}
	
	public void SetBombCnt(int nCnt = 0)
	{
		_nBombCnt = nCnt;
	}
	
	public void SetClickTime(float fTime)
	{
		_fClickTime = fTime;
	}
	
	#region Init_Func
	/// <summary>
	/// Creates grid cells and burst sprites only where they are still null, so a second call reuses
	/// them. It then resets all timers and counters, deletes every old block sprite through
	/// Function.Del_spr, clears items and hints, and lays out a fresh board.
	/// </summary>
	public void Board_Init()
	{
		_objBlocksParent = GameObject.Find ("OBJ_BLOCK/BLOCK");

		// GameBoard 배열 초기화
		for (int x = 0; x < 7; ++x)
		{
			for (int y = 0; y < 7; ++y)
			{
				if( _enBoard[x,y] == null ){
					_enBoard[x, y] = new CBoardInfo();
				}
			}
		}

		for(int x = 0; x<7; ++x)
		{
			for(int y=0;y<7;++y)
			{
				if( _sprBurst[x,y] == null )
				{
					Point pos = Function.Get_BoardPos(x,y);
					_sprBurst[x,y] = Function.Load_Burst( new Point(160, 160) ,4 ,"Burst_" ,"Burst_0" ,"PANEL_BOARD/OBJ_BLOCK/EFFECT",100);
					_sprBurst[x,y].transform.localPosition=new Vector3(pos.x,pos.y,-100);
				}
			}
		}

		// 시간 및 상태값 초기화.
		_fClickTime = GamePlayMgr._fSysTime;
		_fBombTime = 0;
		_fComboTime = 0.0f;
		_fMissSoundTime = 0;
		_bShowHelp = false;
		_bCombo = false;
		_bFeverBomb = false;
		_bChangeBomb = false;
		_nComboCnt = 0;
		_nBombCnt = 0;
		_nBreakBlockCnt = 0;
		_nFeverItemClickCnt = 0;
		_nChangeItemClickCnt = 0;
		_nTypeBombClickCnt = 0;
		// Three groups is the minimum until SetAccordBlockCnt changes it.
		_nAccordBlockCnt = 3;
		_nMissSoundCnt = 0;
		// 인게임 리셋 ( 보드에 대한 초기화 )
		GamePlayMgr.GetInstance().SetBombGauge (_nBombCnt);
		GamePlayMgr.GetInstance().SetCombo (0, new Vector3(0,0,0));
		// Sprites are deleted before the Clear below, because clearing the list drops the board's
		// only references to the blocks.
		for(int i =0; i < _listAliveBlock.Count; i++){
			
			Function.Del_spr(_listAliveBlock[i].GetMySprite());
		}

		// 등록되어있는 모든 블럭을 초기화 처리
		_listAliveBlock.Clear ();
		StopHelpBlockAni();
		// 보드내 아이템 상태 초기화 처리
		for (int i = 0; i < 2; i++) {
			_listItem [i] = false;
		}

		// 폭탄 부모 객채 찾기
		_objBombParent = GameObject.Find ("BOMB");
		// 보드를 배치 시킨다.
		PlacementBoard ();
	}
	
	
	/// <summary>
	/// Same reset as Board_Init for a replay, without the lookups or grid creation. It keeps the
	/// item enables, the minimum group count and the miss sound time. Old sprites are destroyed
	/// with DestroyImmediate, after any animation still playing on them has been stopped.
	/// </summary>
	public void Board_ReSet()
	{
		// 시간 및 상태값 초기화.
		_fClickTime = GamePlayMgr._fSysTime;
		_fComboTime = 0.0f;
		_fBombTime = 0;
		_bShowHelp = false;
		_bCombo = false;
		_nComboCnt = 0;
		_nBombCnt = 0;
		_nBreakBlockCnt = 0;
		_nFeverItemClickCnt = 0;
		_nChangeItemClickCnt = 0;
		_nTypeBombClickCnt = 0;
		_nMissSoundCnt = 0;
		GamePlayMgr.GetInstance().SetBombGauge (_nBombCnt);
		// 등록되어있는 모든 블럭을 초기화 처리
		for (int i = 0; i < _listAliveBlock.Count; i++) {
			if(GamePlayMgr.g_AniMgr.IsPlaying(_listAliveBlock[i].GetMySprite()))
			{
				GamePlayMgr.g_AniMgr.Stop(_listAliveBlock[i].GetMySprite(),true);
			}

			GameObject.DestroyImmediate (_listAliveBlock [i].GetMySprite ().gameObject);
				} 
		// 전 게임 클리어
		_listAliveBlock.Clear ();
		// 보드내 아이템을 확인 처리
		for (int i = 0; i < 2; i++) {
			_listItem [i] = false;
		}
		StopHelpBlockAni();
		// 게임을 다시 시작한다.
		PlacementBoard ();
	}
		
	#endregion
	
	
	#region Board_Process
	
	// 시스템에 맞는 로직을 담당한다.
	public void Board_Process(GamePlayMgr.GAME_STEP step)
	{
		// Nothing advances outside IS_PLAYING, so pauses freeze the hint, combo and gauge timers'
		// effects.
		if (step == GamePlayMgr.GAME_STEP.IS_PLAYING) {
			// 도움말 처리
			if (GamePlayMgr._fSysTime - _fClickTime > 3.0f) {
				// After 3 s with no click a hint is shown once; FindBlockHelp itself resets
				// _fClickTime and sets _bShowHelp.
				if (!_bShowHelp)
					FindBlockHelp ();
			}
			// The window is 1.0 s plus the last fall time minus GetComboTime. Example: combo 5
			// with _fComboPlusTime 0.36 gives 1.0 + 0.36 + 0.5 = 1.86 s, and combo 15 gives 1.0 +
			// 0.36 - 0.30 = 1.06 s. Ending a combo also ends fever mode.
			if (GamePlayMgr._fSysTime - _fComboTime > 1.0f + _fComboPlusTime-GetComboTime()) {
				if (_bCombo)
				{
					_bCombo = false;
					_nComboCnt = 0;
					GamePlayMgr.GetInstance ().SetCombo (_nComboCnt, new Vector3 (0, 0, 0));
					if(GamePlayMgr.GetInstance().GetGameMode() == GamePlayMgr.GAME_MODE.MODE_FEVER)
					{
						GamePlayMgr.GetInstance().FeverModeStop();					
					}
				}
			}
			// The gauge drains by 5 every 2 seconds after the last burst or bomb, down to zero.
			// _fBombTime stays 0 after a reset, so it does not drain until the first burst.
			if (GamePlayMgr._fSysTime - _fBombTime > 2.0f) {
				if (_fBombTime != 0) {
					_nBombCnt -= 5;
					if (_nBombCnt < 0)
						_nBombCnt = 0;
					GamePlayMgr.GetInstance ().SetBombGauge (_nBombCnt);
					_fBombTime = GamePlayMgr._fSysTime;
				}
			}
		}
	}
	
	#endregion
	
	#region Block_Func
	
	// 보드를 배치 시킨다.
	public void PlacementBoard()
	{
		// Fills every cell with a new random block, then keeps calling MakeAccordBlock until
		// CRules reports at least _nAccordBlockCnt groups. If any MakeBlock fails the method
		// returns at once, which leaves the later cells unset and skips the animation and sound.
		for (int x = 0; x < 7; ++x)
		{
			for(int y=0;y<7;++y)
			{
				// 블록 생성
				CBlock.BLOCK_TYPE blockType = MakeBlock(x, y);
				if( blockType == CBlock.BLOCK_TYPE.BLOCK_NONE )
					return;
				// 보드 정보 설정
				_enBoard[x, y].blockType = blockType;
				_enBoard[x, y].itemType = Item.ITEM_TYPE.ITEM_NONE;//초기에 아이템은 저장 하지 않는다.
			}
		}
		// 가능한 방향을 인지하고 최소 블럭의 갯수를 채우도록 보정한다.
		while(true){
			// The rules state must be refreshed before GetAccordBlocks is read, and again after
			// each correction.
			_rules.AllBlockCheck(_enBoard);
		
			if (_rules.GetAccordBlocks().Count < _nAccordBlockCnt)
			{
				MakeAccordBlock(_nAccordBlockCnt - _rules.GetAccordBlocks().Count);//아무런 효과도 없는 블록 갯수 만큼 생성합니다.
			}
			else
			{
				break;
			}
		}
		PlacementAniStart ();
		GameSound.Instance.play (GAME_SOUNDIDX.NS_BLOCK_PLACEMENT,0,false,1);
	}
	
	public void PlacementAniStart()
	{
		// All blocks share one animation style from 0 to 2. Delay is 0.05 s per column and 0.1 s
		// per row counted down from 7: cell (6,6) starts after 0.15 s and cell (0,0) after 0.35 +
		// 0.7 = 1.05 s. A block must exist at every cell.
		int aniNum = Random.Range(0,3);
		for (int y = 6; y >= 0; --y) {
				for (int x = 6; x >= 0; --x) {
						FindBlock (x, y).StartAnimate (((7 - x) * 0.05f) + ((7 - y) * 0.1f), aniNum);
			}
		}
	}
	
	// 해당 위치(nBoardX, nBoardY)에 블록을 생성한다.
	public CBlock.BLOCK_TYPE MakeBlock(int widthPos, int heightPos)
	{
		// Random.Range with ints excludes the upper bound, so the type is one of the values 1 to
		// 5.
		CBlock.BLOCK_TYPE blockType = (CBlock.BLOCK_TYPE)Random.Range(1,6);//5가지 변종 블록중 하나 생성
		CBlock block = new CBlock();
		// Only a block whose Init succeeds joins _listAliveBlock; otherwise BLOCK_NONE tells
		// PlacementBoard to stop.
		if( block.Init(widthPos, heightPos, blockType)){
			_listAliveBlock.Add(block);
			return blockType;
		}
		return CBlock.BLOCK_TYPE.BLOCK_NONE;
	}
	// 변경된 블럭 생성
	public CBlock.BLOCK_TYPE MakeNewBlock(int widthPos, int heightPos)
	{
		// Reuses the CBlock already at this position instead of creating one, and stops its
		// animation first. The random type is returned even when no block is found, and the caller
		// writes it into the grid.
		CBlock.BLOCK_TYPE blockType = (CBlock.BLOCK_TYPE)Random.Range(1,6);//5가지 변종 블록중 하나 생성
		CBlock block = FindBlock(widthPos,heightPos);
		if(block != null){
			if(GamePlayMgr.g_AniMgr.IsPlaying(block.GetMySprite()))
			{
				GamePlayMgr.g_AniMgr.Stop(block.GetMySprite(),false);
			}	
		block.ReCreateBlock(widthPos,heightPos,blockType);
		}
		return blockType;
	}

	// 블록을 클릭 했을 경우
	public void ClickedBlock(GameObject obj, GamePlayMgr.GAME_STEP step, GamePlayMgr.GAME_MODE mode)
	{
		// Clicks on objects that are not blocks, or outside IS_PLAYING, are ignored. Any other
		// click restarts the idle timer and removes a hint, whether it hits or misses.
		CBlock block = FindBlock (obj);
		CBlock.BLOCK_TYPE changeBombType = CBlock.BLOCK_TYPE.BLOCK_NONE;
		// 블럭이 존재 하고 게임 플레이 중일때만 처리 
		if(block != null && step == GamePlayMgr.GAME_STEP.IS_PLAYING )
		{
			
			// 시간을 초기화
			_fClickTime = GamePlayMgr._fSysTime;
			_bShowHelp = false;
			StopHelpBlockAni();
			// 블록 삭제 여부
			List<Point> listBreakBlock = _rules.checkOneBlock(_enBoard, block.GetMyBoardPos ());
			
			// checkOneBlock returns the cells that would break from the clicked position; fewer
			// than 3 counts as a miss.
			if (listBreakBlock == null) {
				Debug.Log (" listBreakBlock -> null");
				return;
			}
			// 블록의 갯수가 3 미만 일 경우 처리 해주지 않는다.
			if (listBreakBlock.Count >= 3) {
				_nMissSoundCnt = 0;
				
				// 아이템을 획득 처리
				CBlock itemBlock = null;//아이템 위치 저자
				bool bItemFlag = false;
				// A fever item among the broken cells widens the break through GetFeverBreakBlocks
				// and frees the fever slot. The decrement here cancels the increment below, so
				// this click leaves the fever count unchanged.
				itemBlock = FindFeverBombItemBlock(listBreakBlock);
				if(itemBlock != null)
				{
					listBreakBlock = _rules.GetFeverBreakBlocks(_enBoard,listBreakBlock);
					_listItem[0] = false;
					_nFeverItemClickCnt--;
					itemBlock.ClearItem();
					_enBoard[(int)itemBlock.GetMyBoardPos().x,(int)itemBlock.GetMyBoardPos().y].itemType = Item.ITEM_TYPE.ITEM_NONE;
					bItemFlag = true;
					GameSound.Instance.play (GAME_SOUNDIDX.NS_FEVER_BOMB,0,false,1);
				}
				
				// This search runs on the list already widened by a fever item. A change item
				// records the clicked block's type, which BoardRealignment later paints onto
				// random cells through SetBombItemState.
				itemBlock = FindChangeBombItemBlock(listBreakBlock);
				if(itemBlock != null)
				{
					changeBombType = block.GetMyType();
					_listItem[1] = false;
					_nChangeItemClickCnt--;
					itemBlock.ClearItem();
					_enBoard[(int)itemBlock.GetMyBoardPos().x,(int)itemBlock.GetMyBoardPos().y].itemType = Item.ITEM_TYPE.ITEM_NONE;
					bItemFlag = true;
					GameSound.Instance.play(GAME_SOUNDIDX.NS_CHANGE_BOMB,0,false,1);
				}
				
				// 피버 모드에서 아이템을 쓰지 않았으면 피버 범위로 확장 처리
				if(mode == GamePlayMgr.GAME_MODE.MODE_FEVER && !bItemFlag)
				{
					listBreakBlock = _rules.GetFeverBreakBlocks(_enBoard,listBreakBlock);
				}
				
				// 폭탄 시간을 초기화 처리
				_fBombTime = GamePlayMgr._fSysTime;
				
				// 블록이 가지고 있는 효과를 추가
				_nBombCnt += listBreakBlock.Count;
				// A normal break scores one per cell; the bomb paths use twice the count.
				_nBreakBlockCnt = listBreakBlock.Count;
				_nChangeItemClickCnt++;
				_nFeverItemClickCnt++;
				_nTypeBombClickCnt++;
				

				// Bursts start before the block sprites are hidden, so each cell's burst plays
				// where its block was.
				BurstBlock(listBreakBlock, false ,(int)block.GetMyBoardPos().x,(int)block.GetMyBoardPos().y,bItemFlag);
				
				
			
				// 해당 블록을 삭제
				
				for (int i = 0; i < listBreakBlock.Count; i++) {
					// Broken blocks stay in _listAliveBlock, only hidden; BoardRealignment moves
					// them to the emptied cells and recreates them.
					CBlock _block = FindBlock((int)(listBreakBlock[i].x), (int)(listBreakBlock [i].y));
					if(_block.GetMySprite() != null)
						_block.GetMySprite().enabled = false;

				}
			
			
				
				// 연속 콤보 시간 처리 및 점수 처리
				_fComboTime = GamePlayMgr._fSysTime;
				_bCombo = true;
				_nComboCnt ++;// 콤보를 증가 시킨다.
				// The combo is shown only while the step is still IS_PLAYING; otherwise the
				// display is cleared.
				if (GamePlayMgr.GetInstance().GetGameStep () == GamePlayMgr.GAME_STEP.IS_PLAYING) {
					GamePlayMgr.GetInstance ().SetCombo (_nComboCnt, block.GetMyObjectPos ());
				}
				else
				{
					GamePlayMgr.GetInstance().SetCombo (0, new Vector3(0,0,0));
				}
				// Realignment comes last because it rewrites the grid, moves the CBlocks and runs
				// SetBoardInfo, which reads the counters this click has just updated.
				BoardRealignment (listBreakBlock, false, changeBombType);
			}
			
			else {
				// 경고 사운드 처리	
				GamePlayMgr.GetInstance().SetBombCat(2);
				// The miss sound plays at most once per second, and only these sounded misses
				// count toward EasterEggCheck.
				if(GamePlayMgr._fSysTime > _fMissSoundTime + 1.0f)
				{
					_fMissSoundTime = GamePlayMgr._fSysTime;
					GameSound.Instance.play(GAME_SOUNDIDX.VS_CLICK_MISS,0,false,1);
					EasterEggCheck();
				}
				// A miss in fever mode ends fever and the combo count.
				if(mode == GamePlayMgr.GAME_MODE.MODE_FEVER )
				{
					_nComboCnt = 0;//fever모드일때는 콤보 리셋
					GamePlayMgr.GetInstance().FeverModeStop();
				}
				
				// Example: a gauge of 7 drops to 0, not to -3.
				_nBombCnt -= 10;
				if (_nBombCnt < 0) 
				{
					_nBombCnt = 0;
				}

				// 터지지 않았을 경우 블럭을 shake 처리
				for (int i = 0; i < listBreakBlock.Count; i++) {
					ShowMissBlock(listBreakBlock);
				}

				if (_nChangeItemClickCnt > 0) {
					_nChangeItemClickCnt--;
				}
				if (_nFeverItemClickCnt > 0) {
					_nFeverItemClickCnt--;
				}
				
				// Type bomb progress is lost on any miss, while change and fever progress drop by
				// one.
				_nTypeBombClickCnt = 0;
			}
			// The gauge is sent to the game manager on both hit and miss.
			GamePlayMgr.GetInstance ().SetBombGauge (_nBombCnt);
		}
	}
	/// <summary>
	/// A cross bomb breaks the cells CRules.GetCrossBlocks gives for its position. A type bomb
	/// breaks every cell of one random type from 1 to 5, plus its own cell. Any other block type
	/// gives an empty list, and the method returns after only the timers, hint and animation have
	/// been reset. Bomb breaks score double and feed the gauge, combo and click counters like a
	/// normal break.
	/// </summary>
	public void ClickedBomb(GameObject obj, GamePlayMgr.GAME_STEP step, GamePlayMgr.GAME_MODE mode )
	{
		CBlock block = FindBlock (obj);
		if(block != null && step == GamePlayMgr.GAME_STEP.IS_PLAYING)
		{
			
			
			// 시간을 초기화
			_fClickTime = GamePlayMgr._fSysTime;
			_fBombTime = GamePlayMgr._fSysTime;
			_bShowHelp = false ;
			StopHelpBlockAni();
			// Stops the idle animation that CreateBomb started on the bomb, before it bursts.
			StopBombAnimation(block);
			List<Point> listBreakBlock = new List<Point>();
			if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
			{
				listBreakBlock = _rules.GetCrossBlocks(_enBoard,(int)block.GetMyBoardPos().x, (int)block.GetMyBoardPos().y);
				GameSound.Instance.play(GAME_SOUNDIDX.NS_CROSS_BOMB,0,false,1);
			}
			else if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
			{
				listBreakBlock = _rules.GetSameTypeBlocks(_enBoard, (CBlock.BLOCK_TYPE)UnityEngine.Random.Range(1,6));
				listBreakBlock.Add(new Point(block.GetMyBoardPos().x,block.GetMyBoardPos().y));
				GameSound.Instance.play(GAME_SOUNDIDX.NS_TYPE_BOMB,0,false,1);
			}
			if(listBreakBlock.Count == 0){
				return;
			}
			BurstBlock(listBreakBlock, true,(int)block.GetMyBoardPos().x,(int)block.GetMyBoardPos().y,false);
			
			// 블록이 가지고 있는 효과를 추가
			_nBombCnt += listBreakBlock.Count;
			_nBreakBlockCnt = listBreakBlock.Count*2;
			_nChangeItemClickCnt++;
			_nFeverItemClickCnt++;
			_nTypeBombClickCnt++;
			
			// 폭산량을 셋팅 해준다.
			GamePlayMgr.GetInstance().SetBombGauge (_nBombCnt);
			
			// 연속 콤보 시간 처리 및 점수 처리
			_fComboTime = GamePlayMgr._fSysTime;
			_bCombo = true;
			_nComboCnt ++;// 콤보를 증가 시킨다.
			if (GamePlayMgr.GetInstance().GetGameStep () == GamePlayMgr.GAME_STEP.IS_PLAYING) {
				GamePlayMgr.GetInstance ().SetCombo (_nComboCnt, block.GetMyObjectPos ());
			}
			else
			{
				GamePlayMgr.GetInstance().SetCombo (0, new Vector3(0,0,0));
			}
			// Passing bBomb true delays the falling blocks by 0.15 s in BlockAniStart.
			BoardRealignment (listBreakBlock, true, CBlock.BLOCK_TYPE.BLOCK_NONE);
		}
	}
	// 보드 상황을 재배치 함수
	public void BoardRealignment(List<Point> listPos, bool bBomb,CBlock.BLOCK_TYPE tempType = CBlock.BLOCK_TYPE.BLOCK_NONE)
	{
		// Clears the broken cells in the grid and drops each column's remaining blocks onto them.
		// It refills the emptied cells with the recycled blocks, then applies a change item and
		// restores the minimum group count. Last it runs SetBoardInfo and CheckBombItem and starts
		// the falls. listAni holds moved blocks with x,y as target and width,height as source;
		// listMakePos holds the refilled cells.
		List<Rect> listAni = new List<Rect> ();
		List<Rect> listMakePos = new List<Rect> ();
		for (int i = 0; i < listPos.Count; i++) {
			_enBoard [(int)(listPos [i].x), (int)(listPos [i].y)].blockType = CBlock.BLOCK_TYPE.BLOCK_NONE;
			_enBoard [(int)(listPos [i].x), (int)(listPos [i].y)].itemType = Item.ITEM_TYPE.ITEM_NONE;
		}
		
		// Builds one anchor per column that has a broken cell, keeping the broken cell with the
		// largest y; blocks at smaller y in that column fall toward it.
		List<Point> ptAniList = new List<Point> ();
		for (int i = 0; i < listPos.Count; i++) {
			if (ptAniList.Count == 0) {
				ptAniList.Add (listPos [i]);
			}
			
			for (int k = 0; k < ptAniList.Count; k++) {
				if (ptAniList[k].x == listPos[i].x) {
					if (ptAniList[k].y < listPos[i].y) {
						ptAniList.Remove (ptAniList[k]);
						if (!ptAniList.Contains (listPos [i])) {
							ptAniList.Add (listPos [i]);
						}
					}
				} else {
					int temp = 0;
					for (int j = 0; j < ptAniList.Count; j++) {
						if (ptAniList[j].x == listPos[i].x)
						{
							temp++;
						}
					}
					if (temp == 0) {
						ptAniList.Add (listPos [i]);
					}
				}
			}
		}

		// 움직여야 할 블록들을 배치하여 준다.
		List<Point> heightBoardBlocks = new List<Point> ();
		for (int i=0; i<ptAniList.Count; i++) {
			// GetHeightBoardBlocks lists the column's cells, walked from the end. Each listed cell
			// with y at most the anchor's moves to the anchor's y minus the blocks moved so far.
			// Example: for cells listed by rising y, anchor 4 with cells at y 3 and 2 moves them
			// to 4 and 3.
			heightBoardBlocks = _rules.GetHeightBoardBlocks(_enBoard, (int)ptAniList[i].x);
			int addHeight = 0;
			for (int j = heightBoardBlocks.Count; j > 0; j--) {
				if (heightBoardBlocks[j-1].y > ptAniList[i].y) {
					continue;
				} else {
					Rect rect = new Rect();
					rect.x = ptAniList[i].x;
					// This simplifies to anchor y minus addHeight, because the source cell's own y
					// cancels out.
					rect.y = heightBoardBlocks[j-1].y + (ptAniList[i].y - ((int)heightBoardBlocks[j-1].y + addHeight));
					rect.width = heightBoardBlocks[j-1].x;
					rect.height = heightBoardBlocks[j-1].y;

					// BoardSetting moves the grid cell and BlockSetting swaps the two CBlocks'
					// positions. The hidden broken block therefore sits at the vacated source
					// cell, where the refill loop below finds and recycles it.
					BoardSetting( (int)rect.width, (int)rect.height, (int)rect.x, (int)rect.y);
					BlockSetting((int)rect.width, (int)rect.height, (int)rect.x, (int)rect.y);

					listAni.Add(rect);
					addHeight++;
				}
			}
		}
		
		// 새롭게 생성되는 블록들을 배치하여 준다.
		for (int i = 0; i < 7; i++) {
			// Every cell still BLOCK_NONE is refilled in place through MakeNewBlock. rect.height
			// is heightBC minus (9 minus row), so heightBC 5 at row 1 gives -3; it is passed on to
			// NewBlockFallAnimation.
			int heightBC = _rules.GetHeightBoardBlocks(_enBoard, i).Count;
			for (int j=0; j<7; j++) {
				if(_enBoard[i,j].blockType == CBlock.BLOCK_TYPE.BLOCK_NONE){
					Rect rect = new Rect();
					rect.x = i;
					rect.y = j;
					rect.width = i;
					rect.height = heightBC - ((9 - rect.y));
					_enBoard[i,j].blockType =  MakeNewBlock((int)rect.x,(int)rect.y);
					_enBoard[i,j].itemType = Item.ITEM_TYPE.ITEM_NONE;
					listMakePos.Add(rect);
				}
			}
		}
		// Rules are refreshed before the change item step and the group check read them.
		_rules.AllBlockCheck(_enBoard);
		
		// 폭탄 생성 여부 체크
		if (tempType != CBlock.BLOCK_TYPE.BLOCK_NONE ) {
			// GetChangeBombItemBlocks receives a random value from 0 to 2. The cells it returns
			// are recreated as the clicked block's type, and the rules are refreshed again.
			SetBombItemState(_rules.GetChangeBombItemBlocks(_enBoard, UnityEngine.Random.Range(0, 3)), tempType);
			_rules.AllBlockCheck(_enBoard);
		}
		// 가능한 방향을 인지하고 최소 블럭의 갯수를 채우도록 보정한다.
		if (_rules.GetAccordBlocks().Count < _nAccordBlockCnt) {
			// This corrects once, unlike the loop in PlacementBoard; MakeAccordBlock itself runs
			// one pass per missing group.
			MakeAccordBlock(_nAccordBlockCnt - _rules.GetAccordBlocks().Count);//아무런 효과도 없는 블록 갯수 만큼 생성합니다.
		}
		

		// 보드 상태 정보 업데이트
		SetBoardInfo(bBomb);
		// CheckBombItem moves a fever or change item when CRules reports its block as a discord
		// block in the refilled grid.
		CheckBombItem ();
		// 리얼링 에니 실행
		BlockAniStart (listAni, listMakePos, bBomb);
	}
	
	// 기분 유지 이외에 의미가 없는 블록을 셋팅
	public void MakeAccordBlock(int nCnt)
	{
		// Runs nCnt passes. Each pass asks CRules.GetChangeBlock for rects whose x,y is a cell to
		// change and whose width,height is the cell whose type it copies. It recolours those
		// blocks and their grid cells, then refreshes the rules so the next pass sees the new
		// groups. A null result skips the pass without change.
		for(int i=0; i<nCnt; i++)
		{
			List<Rect> vUpgrade = _rules.GetChangeBlock (_enBoard);
			if( vUpgrade != null )
			{
				for (int j=0;j<vUpgrade.Count;j++)
				{
					CBlock block = FindBlock((int)vUpgrade[j].x, (int)vUpgrade[j].y);
					if(block != null)
					{
						// The source type is read from the block object, not from the grid; the
						// two agree as long as every change writes both.
						CBlock.BLOCK_TYPE backupType = FindBlock((int)vUpgrade[j].width ,(int)vUpgrade[j].height).GetMyType();
						block.SetType(backupType);
						block.SetMySprite (backupType);
						block.SetBackupBlock();
						_enBoard[(int)vUpgrade[j].x,(int)vUpgrade[j].y].blockType = backupType;
					}
				}
				
			}
			_rules.AllBlockCheck (_enBoard);
		}
		
	}
	// 떨어지는 블록들의 애니메이션
	public void BlockAniStart(List<Rect> BlockPos , List<Rect> NewBlockPos, bool bBomb)
	{
		
		// Bomb breaks start every fall 0.15 s later; other breaks start them at once.
		float time = 0;
		if (bBomb) 
		{
			time = 0.15f;
		}
		// 이미 존재하는 블록의 떨어지는 애니 효과
		for (int i = 0; i < BlockPos.Count; i++) {
			// Moved blocks are matched by their new x,y, since BlockSetting has already given them
			// that position.
			for (int j = 0; j < _listAliveBlock.Count; j++) {
				Point SelectPoint = _listAliveBlock[j].GetMyBoardPos();
				if (BlockPos[i].x == SelectPoint.x) {
					if (BlockPos [i].y == SelectPoint.y) {
						Point ObjPos = Function.Get_BoardPos ((int)(BlockPos [i].x), (int)(BlockPos [i].y));
						_listAliveBlock[j].BlockFallAnimation (ObjPos, time, 0.03f);
					}
				}
			}
		}
		// 새롭게 생성되는 블록의 떨어지는 애니 효과
		uint nMaxHeight = 0;
		// _fComboPlusTime ends as 0.05 s per row of the deepest new block plus 0.06 s. For
		// example, new blocks reaching row 6 add 0.36 s to the combo window. It is only set when
		// at least one new block is matched.
		for (int i = 0; i < NewBlockPos.Count; i++) {
			for (int j = 0; j < _listAliveBlock.Count; j++) {
				Point SelectPoint = _listAliveBlock[j].GetMyBoardPos();
				if(NewBlockPos[i].x == SelectPoint.x)
				{
					if(NewBlockPos[i].y ==SelectPoint.y){
						_listAliveBlock [j].NewBlockFallAnimation (NewBlockPos [i], 0.05f, time, 0.06f, 50);
						if(nMaxHeight< (uint)NewBlockPos[i].y)
						{
							nMaxHeight = (uint)NewBlockPos[i].y;
						}
						_fComboPlusTime = 0.05f*nMaxHeight + 0.06f;
					}

				}
				
			}
		}
	}
	// 블록이 터지는 이팩트 실행
	public void BurstBlock(List<Point> listBreakBlock, bool bBomb,int nX,int nY, bool bItem = false)
	{
		// 폭탄에 맞은 블록들 효과 처리
		for (int i = 0; i < listBreakBlock.Count; i++) {
			
			// Each listed cell must hold a block; any animation on it is stopped before the burst
			// sprite plays.
			CBlock blockTemp = FindBlock((int)listBreakBlock[i].x,(int)listBreakBlock[i].y);
			Vector3 ObjPos = blockTemp.GetMyObjectPos();
			if(GamePlayMgr.g_AniMgr.IsHave(blockTemp.GetMySprite()))
			{
				GamePlayMgr.g_AniMgr.Stop(blockTemp.GetMySprite(),false);
			}
			float fSetTime = 0;
			// For bomb breaks the delay is 0.04 s per cell of distance from the bomb at nX,nY, and
			// a nonzero row distance replaces the column distance. Example: a cell three columns
			// from a cross bomb bursts after 0.12 s.
			if(bBomb)
			{
				int nX_ = 0;
				int nY_ = 0;
				if(nX < (int)listBreakBlock[i].x)
				{
					nX_ = (int)listBreakBlock[i].x - nX;
				}
				else if(nX > (int)listBreakBlock[i].x)
				{
					nX_ = nX - (int)listBreakBlock[i].x;
				}
				if(nY < (int)listBreakBlock[i].y)
				{
					nY_ = (int)listBreakBlock[i].y - nY;
				}
				else if(nY > (int)listBreakBlock[i].y)
				{
					nY_ = nY - (int)listBreakBlock[i].y;
				}
				if( nX_ > 0)
				{
					fSetTime = nX_ * 0.04f;
				}
				if( nY_ > 0)
				{
					fSetTime = nY_ * 0.04f;
				}
			}
			AniFrame pAniFrame = new AniFrame ();
			pAniFrame.SetFrame ("Burst_", 4);
			// The cell's preloaded burst sprite plays the 4 Burst_ frames after the delay.
			pAniFrame.Setting (_sprBurst[(int)listBreakBlock[i].x,(int)listBreakBlock[i].y], 0.2f, 0, 0, false, true);
			pAniFrame.Start (fSetTime, 0, 5, false, false);
			GamePlayMgr.g_AniMgr.AddAni(_sprBurst[(int)listBreakBlock[i].x,(int)listBreakBlock[i].y],pAniFrame);
		}
		// 피버 모드, 폭탄, 아이템일 경우 블록 흔들림 처리
		if (GamePlayMgr.GetInstance ().GetGameMode () == GamePlayMgr.GAME_MODE.MODE_FEVER ||
		    bBomb || bItem) {
			// _objBlocksParent must carry an Animation component for the shake.
			_objBlocksParent.GetComponent<Animation>().Play();
		}
	}

	public void BoardSetting(int FromX,int FromY,int TargetX,int TargetY)
	{
		
		CBlock.BLOCK_TYPE type = _enBoard[FromX,FromY].blockType;
		Item.ITEM_TYPE item = _enBoard[FromX,FromY].itemType;
		_enBoard[TargetX,TargetY].blockType = type;
		_enBoard[TargetX,TargetY].itemType = item;
		_enBoard[FromX,FromY].blockType = CBlock.BLOCK_TYPE.BLOCK_NONE;
		_enBoard[FromX,FromY].itemType = Item.ITEM_TYPE.ITEM_NONE;
	}
	
	/// <summary>
	/// Swaps the positions stored in the two CBlocks, both of which must exist. The grid is not
	/// touched, which is why BoardSetting is called alongside it.
	/// </summary>
	public void BlockSetting(int FromX,int FromY,int TargetX,int TargetY)
	{
		CBlock Fromblock = FindBlock(FromX,FromY);
		CBlock Targetblock = FindBlock(TargetX,TargetY);
		Fromblock.SetMyBoardPos(TargetX,TargetY);
		Targetblock.SetMyBoardPos(FromX,FromY);
	}
	
	// 임의의 위치에 폭탄 블럭을 만들어준다.
	public void CreateBomb(CBlock.BLOCK_TYPE nType)
	{
		//랜덤하게 아이템을 만듭니다.
		List<List<Point>> AccordBlocksRe = _rules.GetAccordBlocks ();
		
		// Draws random indices from 0 to 48 into _listAliveBlock, one per cell of a full board. It
		// repeats until it lands on a block that is neither a bomb nor holding a fever or change
		// item.
		int nRandomIndex;
		while (true) {
			bool nNot_Bomb_Fl = false;
			nRandomIndex = Random.Range (0, 49);
			//내 타입이 폭탄이면 안만들고
			if(_listAliveBlock[nRandomIndex].GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB || _listAliveBlock[nRandomIndex].GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB )
			{
				nNot_Bomb_Fl = true;
			}
			if(_listAliveBlock[nRandomIndex].GetMyItem() == Item.ITEM_TYPE.ITEM_CHANGE_BOMB || _listAliveBlock[nRandomIndex].GetMyItem() == Item.ITEM_TYPE.ITEM_FEVER_BOMB)
			{
				nNot_Bomb_Fl= true;
			}
			// 내가 찾은 블럭이 폭탄 블럭이 아닐 경우 해당 폭탄으로 설정 아닐경우 계속 루틴.
			if(!nNot_Bomb_Fl)
			{
				break;
			}
		}
		
		AniFrame ani = new AniFrame ();
		// A cross bomb gets one of two looks at random; either way the type is written to both the
		// block and the grid.
		if(nType == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
		{
			int nSel = Random.Range (0, 2);
			if(nSel == 0)
			{
				_listAliveBlock [nRandomIndex].SetMySprite ("S_Cross_Bomb0");
				ani.SetFrame ("S_Cross_Bomb", 2);
				ani.Setting (_listAliveBlock [nRandomIndex].GetMySprite (), 0.5f, 0, -1, false);
				ani.Start (0, 0, 1, false, false);
			}
			else
			{
				_listAliveBlock [nRandomIndex].SetMySprite ("S_Cross_Bomb_Basic0");
				ani.SetFrame ("S_Cross_Bomb_Basic", 5);
				ani.Setting (_listAliveBlock [nRandomIndex].GetMySprite (), 1.0f, 1, -1, false);
				ani.Start (0, 0, 4, false, false);
			}
			
			_listAliveBlock [nRandomIndex].SetType (CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB);
			_enBoard[(int)_listAliveBlock[nRandomIndex].GetMyBoardPos().x,(int)_listAliveBlock[nRandomIndex].GetMyBoardPos().y].blockType=CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB;
			// Plays sound index 31 or 32 at random.
			int Sel = 31+ Random.Range(0,2); 
			GameSound.Instance.play((GAME_SOUNDIDX)Sel,0,false,1);
		}
		else if(nType == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
		{
			_listAliveBlock [nRandomIndex].SetMySprite ("S_Type_Bomb0");
			_listAliveBlock [nRandomIndex].SetType (CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB);
			_enBoard[(int)_listAliveBlock[nRandomIndex].GetMyBoardPos().x,(int)_listAliveBlock[nRandomIndex].GetMyBoardPos().y].blockType=CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB;
			ani.SetFrame ("S_Type_Bomb", 3);
			ani.Setting (_listAliveBlock [nRandomIndex].GetMySprite (), 0.5f, 0, -1, false);
			ani.Start (0, 0, 2, false, false);
		}
		// The sprite's legacy Animation plays along with the frame animation registered next, and
		// the rules are refreshed so the new bomb is counted.
		_listAliveBlock[nRandomIndex].GetMySprite ().animation.Play();
		GamePlayMgr.g_AniMgr.AddAni (_listAliveBlock [nRandomIndex].GetMySprite (), ani);
		_rules.AllBlockCheck (_enBoard);
	}
		
	/// <summary>
	/// Each cell in listPos must hold a block.
	/// </summary>
	public void ShowMissBlock(List<Point> listPos)
	{
		for (int i = 0; i < listPos.Count; i++) {
			CBlock block = FindBlock((int)listPos[i].x,(int)listPos[i].y);
			block.ChangeMissBlock();
		}
	}
	
	// 도움말 처리
	public void FindBlockHelp()
	{
		// A hint is only shown while playing.
		if (GamePlayMgr.GetInstance ().GetGameStep () != GamePlayMgr.GAME_STEP.IS_PLAYING) {
			return;
		}
		
		List<List<Point>> ptTempList = _rules.GetAccordBlocks ();
		
		// With no group to hint, _bShowHelp is still set, so Board_Process stops retrying until
		// the next click.
		if (ptTempList.Count == 0) {
			_bShowHelp = true;
			return;
		}
		List<Point> ptTemp = new List<Point> ();
		// One random group from CRules is hinted, and each of its cells gets a looping hint sprite
		// stored in _listHelpBlock.
		int nIdx = Random.Range (0, ptTempList.Count);
		ptTemp = ptTempList [nIdx];
		for (int i = 0; i < ptTemp.Count; i++) {
			CBlock block = FindBlock((int)ptTemp[i].x, (int)ptTemp[i].y);
			
			UISprite sprHelp = Function.Load_Image( new Point(90, 90),5,"Help_","Help_0", "PANEL_BOARD/OBJ_BLOCK/EFFECT", 100 );
			Vector3 vPos = block.GetMyObjectPos();
			sprHelp.transform.localPosition = new Vector3( vPos.x, vPos.y, vPos.z );
			
			AniFrame ani = new AniFrame ();
			ani.Setting (sprHelp, 0.3f, 0.3f, -1, false, true);
			ani.SetFrame ("Help_",5 );
			ani.Start (0, 0, 4, false, true);
			_listHelpBlock.Add(sprHelp);
			GamePlayMgr.g_AniMgr.AddAni(sprHelp,ani);
		}
		// The idle timer restarts, so the 3 s check in Board_Process waits again.
		_fClickTime = GamePlayMgr._fSysTime;
		_bShowHelp = true;
		
		GameSound.Instance.play (GAME_SOUNDIDX.VS_HURRYUP, 0, false, 3);
	}

	/// <summary>
	/// Stops and deletes every hint sprite; with none shown it does nothing.
	/// </summary>
	public void StopHelpBlockAni()
	{
		for(int i =0 ; i<_listHelpBlock.Count; i++)
		{
			GamePlayMgr.g_AniMgr.Stop(_listHelpBlock[i],false);
			Function.Del_spr(_listHelpBlock[i]);
		}
		_listHelpBlock.Clear();
	}

	public void StopBombAnimation(CBlock block)
	{
		if(GamePlayMgr.g_AniMgr.IsHave(block.GetMySprite()))
		{
			GamePlayMgr.g_AniMgr.Stop(block.GetMySprite(),false);
		}

	}

	/// <summary>
	/// Refreshes the rules, then returns the cross bomb positions followed by the type bomb
	/// positions in one list.
	/// </summary>
	public List<Point> GetBombList()
	{
		_rules.AllBlockCheck(_enBoard);
		// 폭탄 블럭 확인
		List<Point> ptBombListTemp = _rules.GetTypeBombBlocks(_enBoard);
		List<Point> ptBombList = _rules.GetCrossBombBlocks(_enBoard);

		for(int i=0;i<ptBombListTemp.Count;i++)
		{
			ptBombList.Add(ptBombListTemp[i]);
		}

		return ptBombList;
	}
	

	/// <summary>
	/// Breaks the bomb at (width, height) like ClickedBomb, but leaves the gauge, combo, click
	/// counters and timers alone. A cell that is not a bomb does nothing. For a type bomb, its own
	/// cell is added only when it is not already listed.
	/// </summary>
	public void BreakOneBomb(int width, int height)
	{
		CBlock block = FindBlock(width,height);
		if(block != null)
		{
			if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB || block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB )
			{
				List<Point> listBreakBlock = new List<Point>();
				if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
				{
					listBreakBlock = _rules.GetCrossBlocks(_enBoard,(int)block.GetMyBoardPos().x, (int)block.GetMyBoardPos().y);
					GameSound.Instance.play(GAME_SOUNDIDX.NS_CROSS_BOMB,0,false,1);
				}
				else if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
				{
					listBreakBlock = _rules.GetSameTypeBlocks(_enBoard, (CBlock.BLOCK_TYPE)UnityEngine.Random.Range(1,6));
					Point point = new Point(width, height);
					if(listBreakBlock.Contains(point) == false) {
						listBreakBlock.Add(point);
					}
					GameSound.Instance.play(GAME_SOUNDIDX.NS_TYPE_BOMB,0,false,1);
				}
				if(listBreakBlock.Count == 0){
					return;
				}
				_nBreakBlockCnt = listBreakBlock.Count*2;
				BurstBlock(listBreakBlock, true,width,height);
				BoardRealignment (listBreakBlock, true, CBlock.BLOCK_TYPE.BLOCK_NONE);
			}
		}
				
	}

	/// <summary>
	/// Breaks every bomb on the board in turn, each with a full burst and realignment.
	/// </summary>
	public void BreakAllBomb()
	{
		// 폭탄 블럭 확인
		List<Point> ptBombListTemp = _rules.GetTypeBombBlocks(_enBoard);
		List<Point> ptBombList = _rules.GetCrossBombBlocks(_enBoard);
		
		for(int i=0;i<ptBombListTemp.Count;i++)
		{
			ptBombList.Add(ptBombListTemp[i]);
		}

		StopHelpBlockAni();
		// The bombs are found before any break, as each realignment moves the blocks.
		List<CBlock> listBomb = ptBombList.ConvertAll(pt => FindBlock((int)pt.x,(int)pt.y));
		for(int i=0; i<listBomb.Count; i++)
		{
			CBlock block = listBomb[i];

			if(block != null)
			{
				List<Point> listBreakBlock = new List<Point>();
				if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
				{
					listBreakBlock = _rules.GetCrossBlocks(_enBoard,(int)block.GetMyBoardPos().x, (int)block.GetMyBoardPos().y);
				}
				else if(block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
				{
					listBreakBlock = _rules.GetSameTypeBlocks(_enBoard, (CBlock.BLOCK_TYPE)UnityEngine.Random.Range(1,6));
					listBreakBlock.Add(new Point(block.GetMyBoardPos().x,block.GetMyBoardPos().y));
				}
				// A block that is no longer a bomb breaks nothing; the other bombs still go.
				if(listBreakBlock.Count == 0){
					continue;
				}
				_nBreakBlockCnt = listBreakBlock.Count*2;
				BurstBlock(listBreakBlock, true,(int)block.GetMyBoardPos().x,(int)block.GetMyBoardPos().y);
				BoardRealignment (listBreakBlock, true, CBlock.BLOCK_TYPE.BLOCK_NONE);
				// The gauge is sent again after each realignment, because SetBoardInfo may have
				// spent 100 of it on a new cross bomb.
				GamePlayMgr.GetInstance().SetBombGauge(_nBombCnt);
			}
		}
	}

	/// <summary>
	/// Places a fever or change item on a block of one CRules group, with at most one of each kind
	/// tracked in _listItem[0] for fever and _listItem[1] for change. It returns early when both
	/// kinds exist. Groups holding any block that already carries an item are dropped before the
	/// random pick. A request for a kind that already exists places nothing.
	/// </summary>
	public void MakeBombItem(Item.ITEM_TYPE item)
	{
		bool bFeverFlag = true;
		bool bChangeFlag = true;
		for (int i = 0; i < _listItem.Length; i++)
		{
			if(_listItem[0] == true)
				bFeverFlag = false;
			if(_listItem[1] == true)
				bChangeFlag = false;
		}
		if(bFeverFlag == false && bChangeFlag == false)
		{
			return;
		}
		
		// 생성 가능한 블록을 가져온다.
		List<List<Point>> AccordBlocksRe = _rules.GetAccordBlocks ();
		for (int i = 0; i<AccordBlocksRe.Count; i++) {
			for (int j=0; j<AccordBlocksRe[i].Count; j++) {
				if(FindBlock((int)AccordBlocksRe[i][j].x, (int)AccordBlocksRe[i][j].y).GetMyItem() != Item.ITEM_TYPE.ITEM_NONE)
				{
					AccordBlocksRe.RemoveAt(i);
					break;
				}
			}
		}
		if(AccordBlocksRe.Count <= 0) 
		{
			return;
		}
		int first = UnityEngine.Random.Range (0, AccordBlocksRe.Count - 1);
		int second = UnityEngine.Random.Range (0, AccordBlocksRe[first].Count - 1);
		CBlock sltBlock = FindBlock((int)AccordBlocksRe [first] [second].x, (int)AccordBlocksRe[first][second].y);
		
		if(bFeverFlag && item == Item.ITEM_TYPE.ITEM_FEVER_BOMB)
		{
			sltBlock.SetItme(item);
			_enBoard[(int)sltBlock.GetMyBoardPos().x,(int)sltBlock.GetMyBoardPos().y].itemType = Item.ITEM_TYPE.ITEM_FEVER_BOMB;
			_listItem[0] = true;
		}
		else if(bChangeFlag && item == Item.ITEM_TYPE.ITEM_CHANGE_BOMB)
		{
			sltBlock.SetItme(item);
			_enBoard[(int)sltBlock.GetMyBoardPos().x,(int)sltBlock.GetMyBoardPos().y].itemType = Item.ITEM_TYPE.ITEM_CHANGE_BOMB;
			_listItem[1] = true;
		}
		_rules.AllBlockCheck (_enBoard);
	}
	// 폭탄 블럭이 파괴되어 이동할때 사용
	public void MoveBombItem(Item.ITEM_TYPE type)
	{
		// Clears the item at the position CRules reports and frees its slot, then lets
		// MakeBombItem place it on a new group.
		if(type == Item.ITEM_TYPE.ITEM_FEVER_BOMB)
		{
			Point ptTemp = _rules.GetFeverBombItemPos(_enBoard);
			CBlock block = FindBlock((int)ptTemp.x, (int)ptTemp.y);
			block.ClearItem();
			_enBoard[(int)ptTemp.x, (int)ptTemp.y].itemType = Item.ITEM_TYPE.ITEM_NONE;;
			_listItem[0] = false;
			MakeBombItem(Item.ITEM_TYPE.ITEM_FEVER_BOMB);
		}
		else if(type == Item.ITEM_TYPE.ITEM_CHANGE_BOMB)
		{
			Point ptTemp = _rules.GetChangeBombItemPos(_enBoard);
			CBlock block = FindBlock((int)ptTemp.x, (int)ptTemp.y);
			block.ClearItem();
			_enBoard[(int)ptTemp.x, (int)ptTemp.y].itemType = Item.ITEM_TYPE.ITEM_NONE;
			_listItem[1] = false;
			MakeBombItem(Item.ITEM_TYPE.ITEM_CHANGE_BOMB);
		}
	}
	// 보드 상태 정보 체크
	public void SetBoardInfo(bool bIsBomb = false)
	{
		//폭탄 게이지 
		if (_nBombCnt >= 100) {
			// A full gauge yields a cross bomb when fewer than 5 exist and the game is playing.
			// 100 is taken off either way, so 112 becomes 12.
			if(GetCrossBombIsMake() && GamePlayMgr.GetInstance().GetGameStep() == GamePlayMgr.GAME_STEP.IS_PLAYING)
			{	
				CreateBomb(CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB);
			}
			_nBombCnt -= 100;
			GamePlayMgr.GetInstance().SetBombGauge(_nBombCnt);
		}
		// 폭탄블록을 만들어 주는 처리
		if (_nTypeBombClickCnt >= 15) {
			// Every 15 counted breaks try for a type bomb under the same limit of 5; the count
			// resets even when none is made.
			if(GetTypeBombIsMake() && GamePlayMgr.GetInstance().GetGameStep() == GamePlayMgr.GAME_STEP.IS_PLAYING)
			{
				CreateBomb(CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB);
			}
			_nTypeBombClickCnt = 0;
		}
		// CHANGE 가능 처리
		if (_bChangeBomb == true && _nChangeItemClickCnt >= 20 && GamePlayMgr.GetInstance().GetGameStep() == GamePlayMgr.GAME_STEP.IS_PLAYING)
		{ 
			// The counter resets only when an item is requested, so it keeps growing while items
			// are disabled or the game is not playing.
			MakeBombItem (Item.ITEM_TYPE.ITEM_CHANGE_BOMB);
			_nChangeItemClickCnt = 0;
		}
		
		// FEVER 가능 처리
		if (_bFeverBomb == true && _nFeverItemClickCnt >= 10 && GamePlayMgr.GetInstance().GetGameStep() == GamePlayMgr.GAME_STEP.IS_PLAYING)
		{
			MakeBombItem (Item.ITEM_TYPE.ITEM_FEVER_BOMB);
			_nFeverItemClickCnt = 0;
		}
		
		// Scoring uses the combo count and the _nBreakBlockCnt left by the caller.
		GamePlayMgr.GetInstance ().SetScore (_nComboCnt, _nBreakBlockCnt, bIsBomb,false);

		
	}
	// 변형 블럭 생성 확인 및 생성
	public void SetBombItemState(List<Point> ptTemp, CBlock.BLOCK_TYPE type)
	{
		// Recreates each listed block as the given type, shows its sprite again and writes the
		// cell, clearing any item there.
		for(int i=0; i<ptTemp.Count; i++)
		{
			CBlock block = FindBlock((int)ptTemp[i].x, (int)ptTemp[i].y);
			block.ReCreateBlock((int)ptTemp[i].x, (int)ptTemp[i].y ,type);
			block.GetMySprite().enabled = true;
			_enBoard[(int)ptTemp[i].x, (int)ptTemp[i].y].blockType = type;
			_enBoard[(int)ptTemp[i].x, (int)ptTemp[i].y].itemType = Item.ITEM_TYPE.ITEM_NONE;
		}
		
	}
	
	/// <summary>
	/// Returns the amount Board_Process subtracts from the combo window. Up to combo 10 it is -0.5,
	/// which lengthens the window; above 10 it is 0.06 per combo past 10, so combo 13 gives 0.18.
	/// From combo 18 on it stays at 0.48.
	/// </summary>
	public float GetComboTime()
	{
		if(_nComboCnt > 10)
		{
			if(_nComboCnt >= 19) return 0.48f;
			else return ((_nComboCnt % 10) * 0.06f);
		}
		else
		{
			return -0.5f;
		}
		
	}
	
	// CrossBomb 갯수 체크
	public bool GetCrossBombIsMake()
	{	
		// False once 5 or more cross bombs are on the grid; SetBoardInfo uses this as the limit.
		int TempCount = 0;
		
		for (int cols=0; cols<7; cols++) {
			for(int rows=0; rows<7;rows++)
			{
				if(_enBoard[cols, rows].blockType == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
					TempCount++;
			}
		}
		if (TempCount >= 5)
			return false;
		
		return true;
	}
	
	// TypeBomb 갯수 체크
	public bool GetTypeBombIsMake()
	{	
		// False once 5 or more type bombs are on the grid.
		int TempCount = 0;
		for (int cols=0; cols<7; cols++) {
			for(int rows=0; rows<7;rows++)
			{
				if(_enBoard[cols, rows].blockType == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
					TempCount++;
			}
		}
		if (TempCount >= 5)
			return false;	
		return true;
	}

	// 폭탄 아이템 부서진지 체크
	public void CheckBombItem()
	{
		// A discord block reported by CRules makes that item move to a new group.
		if(_rules.CheckFeverBombItemIsDiscordBlock(_enBoard))
		{
			MoveBombItem(Item.ITEM_TYPE.ITEM_FEVER_BOMB);
		}
		
		if(_rules.CheckChangeBombItemIsDiscordBlock(_enBoard))
		{
			MoveBombItem(Item.ITEM_TYPE.ITEM_CHANGE_BOMB);
		}
	}
	#endregion
	
	#region PlayScene
	// 보드 안에 블럭들을 활성화 시킨다.
	public void EnabledBlocks(bool bEnable)
	{
		// Stops both animation managers on every block, sets each sprite's visibility and clears
		// each block's item.
		for(int i=0 ; i<_listAliveBlock.Count; i++ )
		{
			if(GamePlayMgr.g_AniMgr.IsHave(_listAliveBlock[i].GetMySprite()))
			{
				GamePlayMgr.g_AniMgr.Stop(_listAliveBlock[i].GetMySprite(),true);
			}
			if(GamePlayMgr.g_NewAniMgr.IsPlaying(_listAliveBlock[i].GetMyObject()))
			{
				GamePlayMgr.g_NewAniMgr.Stop(_listAliveBlock[i].GetMyObject(),CAniObject.ANI_HIDE_TYPE.HIDE_ALL_HIDE);
			}
			_listAliveBlock[i].GetMySprite().enabled = bEnable;
			_listAliveBlock[i].ClearItem();
		}
	}
	// 해당 블럭을 원하는 타입으롤 전환 
	public void ChangeBlockType(int Col, int Row, CBlock.BLOCK_TYPE type)
	{
		// Requires a block at (Col, Row); its type, sprite and backup change together with the
		// grid cell.
		CBlock Block = FindBlock(Col,Row);
		Block.SetType (type);
		Block.SetMySprite (type);
		Block.SetBackupBlock();
		_enBoard [Col, Row].blockType = type;
	}
	
	//이스터애그 체크
	public void EasterEggCheck()
	{
		// Only sounded misses reach this method. The fifth call without a break in between
		// (counter at 4) resets the counter and turns every block into BLOCK_1. It then turns a
		// fixed set of cells into BLOCK_0.
		if (_nMissSoundCnt < 4) {
			_nMissSoundCnt++;
		} else {
			// 이스터 에그 설정
			_nMissSoundCnt = 0;
			for (int i = 0; i < _listAliveBlock.Count; i++) {
				if (GamePlayMgr.g_AniMgr.IsHave (_listAliveBlock [i].GetMySprite ())) {
					GamePlayMgr.g_AniMgr.Stop (_listAliveBlock [i].GetMySprite (), false);
				}
				_listAliveBlock[i].SetType(CBlock.BLOCK_TYPE.BLOCK_1);
				_listAliveBlock [i].SetMySprite (CBlock.BLOCK_TYPE.BLOCK_1);
				_listAliveBlock[i].SetBackupBlock();
				_enBoard [(int)_listAliveBlock [i].GetMyBoardPos ().x, (int)_listAliveBlock [i].GetMyBoardPos ().y].blockType= CBlock.BLOCK_TYPE.BLOCK_1;
			}			
			
			ChangeBlockType(3,2, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(4,1, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(5,1, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(6,2, CBlock.BLOCK_TYPE.BLOCK_0);
			
			ChangeBlockType(2,1, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(1,1, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(0,2, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(0,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(1,4, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(2,5, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(6,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(5,4, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(4,5, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(3,6, CBlock.BLOCK_TYPE.BLOCK_0);
			
			ChangeBlockType(3,5, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(4,4, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(3,4, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(2,4, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(5,3, CBlock.BLOCK_TYPE.BLOCK_0);
			
			ChangeBlockType(4,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(3,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(2,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(1,3, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(5,2, CBlock.BLOCK_TYPE.BLOCK_0);
			
			ChangeBlockType(4,2, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(2,2, CBlock.BLOCK_TYPE.BLOCK_0);
			ChangeBlockType(1,2, CBlock.BLOCK_TYPE.BLOCK_0);
			
			// Rules are refreshed so groups and hints follow the new layout.
			_rules.AllBlockCheck (_enBoard);
		}
	}
	
	// 파티클을 일시 정지 처리
	public void PauseBombParticle()
	{
		// Null slots are skipped.
		for (int i = 0; i < 4; i++) {
			if(_particleBomb[i] != null)
				_particleBomb[i].Pause();
		}
	}

	public bool IsPauseBombParticle()
	{
		// True unless some present particle has a time of 0 or less; with every slot null it
		// returns true.
		bool bflag = true;
		for (int i = 0; i < 4; i++) {
			if(_particleBomb[i] != null && _particleBomb[i].time <= 0) bflag = false;
		}
		return bflag;
	}
	
	// 파티클을 정지 처리
	public void StopBombPaticle()
	{
		for (int i = 0; i < 4; i++) {
			if(_particleBomb[i] != null)
			{
				_particleBomb[i].Stop();
				if(GamePlayMgr.g_NewAniMgr.IsPlaying(_particleBomb[i].gameObject))
				{
					GamePlayMgr.g_NewAniMgr.Stop(_particleBomb[i].gameObject,CAniObject.ANI_HIDE_TYPE.HIDE_NONE);
				}
			}
		}
	}

	#endregion
	
	#region Find_Func
	// 해당 보드위치에서 블록을 찾아 반환한다.
	public CBlock FindBlock(int nFrom_Col, int nFrom_Row)
	{
		// Linear search on the stored board positions; it returns the first match or null.
		Point ptPoint = new Point (nFrom_Col, nFrom_Row);
		for (int i=0; i<_listAliveBlock.Count; i++) {
			CBlock block = _listAliveBlock[i];
			Point ptTemp = block.GetMyBoardPos();
			if(ptPoint.x == ptTemp.x && ptPoint.y == ptTemp.y)
			{
				return block;
			}
		}
		return null;
	}
	// 해당 오브젝트의 블록을 찾아 반환한다.
	public CBlock FindBlock(GameObject obj)
	{
		
		// Matches the object's UISprite component against each block's sprite; null when none
		// matches.
		for (int i=0; i<_listAliveBlock.Count; i++) {
			if(_listAliveBlock[i].GetMySprite() == obj.GetComponent<UISprite>()){
				return _listAliveBlock[i];
			}
		}
		return null;
	}
	
	public CBlock FindFeverBombItemBlock(List<Point> listTemp)
	{
		CBlock block = new CBlock ();
		// Returns the first listed block holding a fever item, or null; every listed cell must
		// have a block.
		for (int i = 0; i < listTemp.Count; i++) {
			block =  FindBlock((int)listTemp[i].x, (int)listTemp[i].y);
			if(block.GetMyItem() == Item.ITEM_TYPE.ITEM_FEVER_BOMB)
			{
				return block;
			}
		}
		return null;
	}
	
	public CBlock FindChangeBombItemBlock(List<Point> listTemp)
	{
		CBlock block = new CBlock ();
		// Returns the first listed block holding a change item, or null; every listed cell must
		// have a block.
		for (int i = 0; i < listTemp.Count; i++) {
			block =  FindBlock((int)listTemp[i].x, (int)listTemp[i].y);
			if(block.GetMyItem() == Item.ITEM_TYPE.ITEM_CHANGE_BOMB)
			{
				return block;
			}
		}
		return null;
	}
	#endregion
}
