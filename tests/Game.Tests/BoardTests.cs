using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using T = CBlock.BLOCK_TYPE;

public class BoardTests
{
	/// <summary>Opens the block game's scene and runs its first frame, which lays out the board.</summary>
	static CBoard Open()
	{
		Host.Reset();
		Application.sceneLoader = Program.LoadScene;
		Program.Act("load SCGame");
		Host.Frame(0.02f);
		return GamePlayMgr.GetInstance()._board;
	}

	static CBoard.CBoardInfo[,] Cells(CBoard board)
	{
		var cells = new CBoard.CBoardInfo[7, 7];
		for (int x = 0; x < 7; x++)
			for (int y = 0; y < 7; y++)
				cells[x, y] = new CBoard.CBoardInfo { blockType = board.GetBlockType(x, y) };
		return cells;
	}

	static CRules Rules(CBoard.CBoardInfo[,] cells) { var rules = new CRules(); rules.AllBlockCheck(cells); return rules; }

	static void Click(CBoard board, Point p) { board.FindBlock((int)p.x, (int)p.y).GetMyObject().SendMessage("OnClick"); Host.Frame(0.02f); }

	/// <summary>A group of one or two blocks that are not bombs.</summary>
	static List<Point> Miss(CBoard board) { return Rules(Cells(board)).GetDiscordBlocks().First(g => board.GetBlockType((int)g[0].x, (int)g[0].y) < T.BLOCK_CROSS_BOMB); }

	static void Frames(int n) { for (int i = 0; i < n; i++) Host.Frame(0.02f); }

	static string Label(string name) { return GamePlayMgr.GetInstance().transform.Find(name).gameObject.GetComponent<UILabel>().text; }

	[Fact]
	public void TappingAGroupBreaksItScoresAndTheColumnsFallIntoPlace()
	{
		CBoard board = Open();
		board.SetAccordBlockCnt(0);			// no block is recoloured after the refill
		Frames(100);						// the blocks drop in
		var before = Cells(board);
		List<Point> group = Rules(before).GetAccordBlocks()[0];
		Point at = Function.Get_BoardPos((int)group[0].x, (int)group[0].y);
		Program.Act("touch " + at.x + " " + at.y);
		Frames(30);

		Assert.Equal((group.Count * 10).ToString(), Label("_ulScore"));
		Assert.Equal("1 COMBO", Label("_ulCombo"));
		Assert.Equal(group.Count.ToString(), Label("_ulBombGauge"));
		for (int x = 0; x < 7; x++)
		{
			var kept = Enumerable.Range(0, 7).Where(y => !group.Contains(new Point(x, y))).Select(y => before[x, y].blockType).ToList();
			var now = Enumerable.Range(7 - kept.Count, kept.Count).Select(y => board.GetBlockType(x, y)).ToList();
			Assert.Equal(kept, now);
		}
		foreach (UISprite s in GameObject.Find("OBJ_BLOCK/BLOCK").GetComponentsInChildren<UISprite>())
		{
			Assert.True(s.enabled);
			Point cell = board.FindBlock(s.gameObject).GetMyBoardPos(), pos = Function.Get_BoardPos((int)cell.x, (int)cell.y);
			Assert.Equal(new Vector3(pos.x, pos.y, 0), s.transform.localPosition);
		}
	}

	[Fact]
	public void AMissBreaksNothingShakesTheGroupAndTakesTenFromTheGauge()
	{
		CBoard board = Open();
		var rules = Rules(Cells(board));
		Click(board, rules.GetAccordBlocks()[0][0]);
		int gauge = int.Parse(Label("_ulBombGauge"));
		var before = Cells(board);
		List<Point> single = Miss(board);
		Click(board, single[0]);

		Assert.Equal(System.Math.Max(0, gauge - 10).ToString(), Label("_ulBombGauge"));
		Assert.Equal(Cells(board).Cast<CBoard.CBoardInfo>().Select(c => c.blockType), before.Cast<CBoard.CBoardInfo>().Select(c => c.blockType));
		Assert.True(board.FindBlock((int)single[0].x, (int)single[0].y).GetMySprite().animation.plays > 0);
		Assert.Equal("S_Cat2", GamePlayMgr.GetInstance()._sprBombCat.spriteName);
	}

	[Fact]
	public void ACrossBombBreaksItsRowAndColumnAtDoubleScore()
	{
		CBoard board = Open();
		board.ChangeBlockType(3, 3, T.BLOCK_CROSS_BOMB);
		Click(board, new Point(3, 3));
		Assert.Equal("13", Label("_ulBombGauge"));
		Assert.Equal("260", Label("_ulScore"));
		Assert.NotEqual(T.BLOCK_CROSS_BOMB, board.GetBlockType(3, 3));
		Assert.DoesNotContain(T.BLOCK_NONE, Cells(board).Cast<CBoard.CBoardInfo>().Select(c => c.blockType));
	}

	[Fact]
	public void ATypeBombBreaksEveryBlockOfOneColourAndItself()
	{
		CBoard board = Open();
		board.ChangeBlockType(0, 0, T.BLOCK_TYPE_BOMB);
		var before = Cells(board);
		Click(board, new Point(0, 0));
		int broken = int.Parse(Label("_ulBombGauge"));
		Assert.Contains(broken, Enumerable.Range(1, 5).Select(c => before.Cast<CBoard.CBoardInfo>().Count(i => (int)i.blockType == c) + 1));
		Assert.Equal((broken * 20).ToString(), Label("_ulScore"));
	}

	[Fact]
	public void BreakingAllBombsBreaksEachWhereverItFellAndScoresItsBlocks()
	{
		CBoard board = Open();
		board.ChangeBlockType(0, 6, T.BLOCK_CROSS_BOMB);
		board.ChangeBlockType(1, 2, T.BLOCK_CROSS_BOMB);	// falls a row when the first clears row 6
		board.BreakAllBomb();
		Host.Frame(0.02f);
		Assert.DoesNotContain(T.BLOCK_CROSS_BOMB, Cells(board).Cast<CBoard.CBoardInfo>().Select(c => c.blockType));
		Assert.Equal("520", Label("_ulScore"));			// 13 blocks each, at double score
	}

	[Fact]
	public void TenCombosStartFeverWhichWidensTheBreakUntilAMiss()
	{
		CBoard board = Open();
		for (int i = 0; i < GamePlayMgr.FEVER_COMBO; i++)
			Click(board, Rules(Cells(board)).GetAccordBlocks()[0][0]);
		Assert.Equal(GamePlayMgr.GAME_MODE.MODE_FEVER, GamePlayMgr.GetInstance().GetGameMode());

		var cells = Cells(board);
		var rules = Rules(cells);
		List<Point> group = rules.GetAccordBlocks()[0];
		int wide = rules.GetFeverBreakBlocks(cells, group).Count, gauge = int.Parse(Label("_ulBombGauge"));
		Click(board, group[0]);
		Assert.True(wide > group.Count);
		Assert.Equal((gauge + wide) % 100, int.Parse(Label("_ulBombGauge")));

		Click(board, Miss(board)[0]);
		Assert.Equal(GamePlayMgr.GAME_MODE.MODE_NORMAL, GamePlayMgr.GetInstance().GetGameMode());
		Assert.Equal("MODE_NORMAL", Label("_ulMode"));
	}

	[Fact]
	public void TheComboEndsWhenNoGroupBreaksInTime()
	{
		CBoard board = Open();
		Click(board, Rules(Cells(board)).GetAccordBlocks()[0][0]);
		Frames(150);					// three seconds
		Assert.Equal(string.Empty, Label("_ulCombo"));
		Click(board, Rules(Cells(board)).GetAccordBlocks()[0][0]);
		Assert.Equal("1 COMBO", Label("_ulCombo"));
	}

	/// <summary>A board of two colours in a checkerboard, where no block touches its own colour.</summary>
	static CBoard.CBoardInfo[,] Checkerboard()
	{
		var cells = new CBoard.CBoardInfo[7, 7];
		for (int x = 0; x < 7; x++)
			for (int y = 0; y < 7; y++)
				cells[x, y] = new CBoard.CBoardInfo { blockType = (x + y) % 2 == 0 ? T.BLOCK_0 : T.BLOCK_1 };
		return cells;
	}

	[Fact]
	public void RulesGroupThreeOrMoreAndKeepBombsAlone()
	{
		var cells = Checkerboard();
		cells[0, 0].blockType = cells[1, 0].blockType = cells[1, 1].blockType = T.BLOCK_2;
		cells[0, 6].blockType = cells[1, 6].blockType = T.BLOCK_2;
		cells[5, 5].blockType = cells[5, 6].blockType = T.BLOCK_CROSS_BOMB;
		var rules = Rules(cells);
		Assert.Equal(new[] { 3 }, rules.GetAccordBlocks().Select(g => g.Count));
		Assert.Equal(2, rules.checkOneBlock(cells, new Point(1, 6)).Count);
		Assert.Single(rules.checkOneBlock(cells, new Point(5, 5)));
		Assert.Equal(49 - 3 - 1, rules.GetDiscordBlocks().Count);
		Assert.Equal(new[] { new Point(5, 5), new Point(5, 6) }, rules.GetCrossBombBlocks(cells));
	}

	[Fact]
	public void RulesLeaveBombsAndItemsOutOfWhatBreaks()
	{
		var cells = Checkerboard();
		cells[3, 0].blockType = T.BLOCK_TYPE_BOMB;
		cells[3, 3].blockType = T.BLOCK_CROSS_BOMB;
		cells[0, 3].itemType = Item.ITEM_TYPE.ITEM_FEVER_BOMB;
		cells[2, 2].itemType = Item.ITEM_TYPE.ITEM_CHANGE_BOMB;
		var rules = Rules(cells);

		var cross = rules.GetCrossBlocks(cells, 3, 3);
		Assert.Equal(13 - 2, cross.Count);
		Assert.Contains(new Point(3, 3), cross);
		Assert.DoesNotContain(new Point(3, 0), cross);

		var fever = rules.GetFeverBreakBlocks(cells, new List<Point> { new Point(2, 0), new Point(2, 1) });
		Assert.Equal(new[] { new Point(2, 0), new Point(2, 1), new Point(1, 0), new Point(1, 1), new Point(3, 1) }, fever);

		Assert.DoesNotContain(new Point(2, 2), rules.GetSameTypeBlocks(cells, T.BLOCK_0));
		Assert.Equal(25 - 2, rules.GetSameTypeBlocks(cells, T.BLOCK_0).Count);

		var area = rules.GetChangeBombItemBlocks(cells, 0);
		Assert.Equal(16 - 2, area.Count);			// (1,1) to (4,4) without the bomb and the item
		Assert.Equal(new Point(1, 1), area[0]);
		Assert.Equal(new Point(2, 2), rules.GetChangeBombItemPos(cells));
		Assert.True(rules.CheckFeverBombItemIsDiscordBlock(cells));
	}

	[Fact]
	public void NoBlockToChangeWhenEveryLoneGroupIsABomb()
	{
		var cells = Checkerboard();
		foreach (CBoard.CBoardInfo c in cells) c.blockType = T.BLOCK_CROSS_BOMB;
		var rules = Rules(cells);
		var pick = System.Threading.Tasks.Task.Run(() => rules.GetChangeBlock(cells));
		Assert.True(pick.Wait(2000));
		Assert.Null(pick.Result);
	}

	[Fact]
	public void ColumnsListTheirBlocksFromTheTop()
	{
		var cells = Checkerboard();
		cells[4, 2].blockType = cells[4, 5].blockType = T.BLOCK_NONE;
		Assert.Equal(new[] { 0f, 1, 3, 4, 6 }, new CRules().GetHeightBoardBlocks(cells, 4).Select(p => p.y));
	}

	[Fact]
	public void HomeStartsAGameForAHeartAndRefusesItemsBeyondTheCoins()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome" && MainHomeSocketProcess.Instance.ugRanking.transform.childCount > 0));
		play.Act("click MainHomeSocketProcess OnGAMESELECT");
		Assert.True(play.Until(() => MainHomeSelectItem.Instance.ulGameItemCost[0].text == "300"));
		play.Act("click MainHomeSelectItem OnSelItem_0");
		play.Act("click MainHomeSocketProcess OnGAMESTART");
		Assert.True(play.Until(() => Play.MessageShows("Not enough coins for these items")));
		play.Act("click PANMsgBox OnOk");
		play.Act("click MainHomeSelectItem OnSelItem_0");
		play.Act("click MainHomeSocketProcess OnGAMESTART");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCGame"));
		Assert.Equal(4, play.web.accounts.Find("player1").hearts);
	}

	[Fact]
	public void RoundFromTheHomeEndsAtItsTimeWithTheServersResultAndKeepsTheBestScore()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome" && MainHomeSocketProcess.Instance.ugRanking.transform.childCount > 0));
		play.Act("click MainHomeSocketProcess OnGAMESELECT");
		Assert.True(play.Until(() => MainHomeSelectItem.INFO != null));
		play.Act("click MainHomeSocketProcess OnGAMESTART");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCGame"));
		CBoard board = GamePlayMgr.GetInstance()._board;
		Frames(100);
		Point at = Function.Get_BoardPos((int)Rules(Cells(board)).GetAccordBlocks()[0][0].x, (int)Rules(Cells(board)).GetAccordBlocks()[0][0].y);
		Program.Act("touch " + at.x + " " + at.y);
		Frames(GamePlayMgr.PLAY_TIME * 50);
		Assert.Equal(GamePlayMgr.GAME_STEP.IS_READY, GamePlayMgr.GetInstance().GetGameStep());
		int score = int.Parse(Label("_ulScore"));
		Assert.True(play.Until(() => PANMsgBox.Instance.isEnable()));
		Assert.StartsWith(score + " (+0)", PANMsgBox.Instance._scMsg.text);
		Assert.Equal(score, play.web.accounts.Find("player1").bestScore);
		play.Act("click PANMsgBox OnOk");
		Assert.Equal("SCMainHome", Application.loadedLevelName);

		play.Act("click MainHomeSocketProcess OnGAMESELECT");
		play.Act("click MainHomeSocketProcess OnGAMESTART");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCGame"));
		Frames(GamePlayMgr.PLAY_TIME * 50);
		Assert.True(play.Until(() => Play.MessageShows("0 (+0)\n" + LTEXTUI.get(LTEXTUIIDX.MYINFO_BESTSCORE) + " : " + gPTBuffer.GetMoneyString(score) + "\n+0 coin, +0 money")));
		Assert.Equal(score, play.web.accounts.Find("player1").bestScore);
	}
}
