/*
 * Analyses a 7×7 block board. AllBlockCheck flood-fills every cell into groups of orthogonally
 * connected cells that share a block type. Groups of three or more go into the accord list and
 * smaller ones into the discord list, and most other members read those two lists. AllBlockCheck
 * must therefore run on the current board first, and again after the board changes. It also fills
 * _BoardPos, which GetCrossBlocks, GetTypeBombBlocks and GetCrossBombBlocks iterate over. The
 * remaining helpers scan the board array directly to collect cells for bombs and items, and
 * several of them leave out cells holding a cross bomb, a type bomb, or a fever or change bomb
 * item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using io.vec.util;
using io.vec.ui;

using io.vec.Game;

public class CRules {

	/// <summary>
	/// Groups of three or more connected cells sharing a block type, rebuilt from scratch by each
	/// AllBlockCheck.
	/// </summary>
	private List<List<Point>> _listAccordBlocks = new List<List<Point>>(1);
	/// <summary>
	/// Groups of one or two cells. Every cross or type bomb cell lands here as a group of one,
	/// because the flood fill never grows out of a bomb and no other type matches it.
	/// </summary>
	private List<List<Point>> _listDiscordBlocks = new List<List<Point>>(1);
	
	/// <summary>
	/// Every board coordinate once, in x-major order (index = x*7 + y). It is filled by
	/// SetBoardPos, which only AllBlockCheck calls.
	/// </summary>
	private Point[] _BoardPos = new Point[49];

	public CRules()
	{
		
	}

	/// <summary>
	/// Gives each cell exactly one group. For every cell not yet grouped it flood-fills from that
	/// cell and files the result by size. Since the fill follows same-type links both ways, the
	/// groups are connected components and never overlap.
	/// </summary>
	public void AllBlockCheck(CBoard.CBoardInfo[,] enBoard)
	{
		// Refills _BoardPos so that this loop and the later scans see all 49 coordinates.
		SetBoardPos();
		// Both lists are cleared first. Otherwise groups from an earlier board would make cells
		// look already grouped, and those cells would be skipped.
		_listAccordBlocks.Clear();
		_listDiscordBlocks.Clear();
		for(int i = 0; i < _BoardPos.Length; i++)
		{
			List<Point> listPoint = new List<Point>(1);;
			// Set when cell i already belongs to a group found from an earlier cell; that group
			// already holds its whole component.
			bool bSameBlock = false;
			for(int j = 0; j < _listAccordBlocks.Count; j++)
			{
				for(int k = 0 ; k < _listAccordBlocks[j].Count; k++) 
				{
					if(_listAccordBlocks[j][k].x == _BoardPos[i].x && _listAccordBlocks[j][k].y == _BoardPos[i].y)
					{
						bSameBlock = true;
					}
				}
			}
			
			for(int j = 0; j < _listDiscordBlocks.Count; j++)
			{
				for(int k = 0 ; k < _listDiscordBlocks[j].Count; k++) 
				{
					if(_listDiscordBlocks[j][k].x == _BoardPos[i].x && _listDiscordBlocks[j][k].y == _BoardPos[i].y)
					{
						bSameBlock = true;
					}
				}
			}
			
			if(!bSameBlock)
			{
				// listPoint starts empty and comes back holding the whole connected group of cells
				// that share this cell's type, empty cells included.
				SearchForSameBlock(enBoard,_BoardPos[i],listPoint);
				// Example: three same-type cells (0,0),(0,1),(0,2) give Count 3 and form an accord
				// group, while a lone cell or a pair goes to the discord list.
				if(listPoint.Count > 2)
				{
					_listAccordBlocks.Add(listPoint);	
				}
				else
				{
					_listDiscordBlocks.Add(listPoint);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the stored group that contains ptBlockPos, checking accord groups before discord
	/// groups. It returns null when no group holds the point, as happens before any AllBlockCheck.
	/// The caller gets the stored list itself, so editing it edits the group.
	/// </summary>
	public List<Point> checkOneBlock(CBoard.CBoardInfo[,] enBoard, Point ptBlockPos)
	{
		for(int j = 0; j < _listAccordBlocks.Count; j++)
		{
			for(int k = 0 ; k < _listAccordBlocks[j].Count; k++) 
			{
				if(_listAccordBlocks[j][k].x == ptBlockPos.x && _listAccordBlocks[j][k].y == ptBlockPos.y)
				{
					return _listAccordBlocks[j];
				}
			}
		}
		
		for(int j = 0; j < _listDiscordBlocks.Count; j++)
		{
			for(int k = 0 ; k < _listDiscordBlocks[j].Count; k++) 
			{
				if(_listDiscordBlocks[j][k].x == ptBlockPos.x && _listDiscordBlocks[j][k].y == ptBlockPos.y)
				{
					return _listDiscordBlocks[j];
				}
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Collects every cell in column width whose block is not BLOCK_NONE, from y = 0 up to 6. A
	/// width outside 0–6 makes the array index throw.
	/// </summary>
	public List<Point> GetHeightBoardBlocks(CBoard.CBoardInfo[,] enBoard,int width)
	{
		List<Point> listBlocks = new List<Point>();
		
		for(int i = 0; i < 7; i++)
		{
			if(enBoard[width,i].blockType != CBlock.BLOCK_TYPE.BLOCK_NONE)
			{
				Point pt = new Point(width,i);
				listBlocks.Add(pt);
			}
		}
		
		return listBlocks;
	}

	/// <summary>
	/// Collects the cells in column width and row height that hold no bomb block or bomb item.
	/// Positions come from _BoardPos, so AllBlockCheck must have run.
	/// </summary>
	public List<Point> GetCrossBlocks(CBoard.CBoardInfo[,] enBoard,int width,int height)
	{
		List<Point> listBlocks = new List<Point>();
		for(int i = 0; i < _BoardPos.Length; i++)
		{
			if(_BoardPos[i].x == width || _BoardPos[i].y == height)
			{
				if(enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB &&
				   enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB &&
				   enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB &&
				   enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB &&
				   !listBlocks.Contains(_BoardPos[i]))
				{
					listBlocks.Add(_BoardPos[i]);
				}
			}
		}

		// The centre cell is appended last whatever it holds, and whether or not the loop already
		// added it.
		listBlocks.Add (new Point(width,height));

		return listBlocks;
	}
	
	/// <summary>
	/// Returns every cell of the given block type that holds no fever or change bomb item, scanning
	/// row by row (y outer, x inner).
	/// </summary>
	public List<Point> GetSameTypeBlocks(CBoard.CBoardInfo[,] enBoard,CBlock.BLOCK_TYPE type)
	{
		List<Point> listBlocks = new List<Point>();
		for(int i = 0; i < 7; i++)
		{
			for(int j = 0; j < 7; j++) {
				if(enBoard[j,i].blockType == type 
				   && enBoard[j,i].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB && enBoard[j,i].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB) {	
					Point pt = new Point(j,i);
					listBlocks.Add(pt);
				}
			}
		}
		
		return listBlocks;
	}
	
	/// <summary>
	/// Returns the input cells, followed by each input's in-board orthogonal neighbours that are
	/// not themselves inputs and hold no bomb block or bomb item. Only the input list is checked
	/// for repeats, not the result. So a neighbour of two inputs is added twice: inputs (2,2) and
	/// (2,4) both add (2,3).
	/// </summary>
	public List<Point> GetFeverBreakBlocks(CBoard.CBoardInfo[,] enBoard,List<Point> BreakBlock)
	{
		List<Point> breakSameTypeBlock = new List<Point>();
		
		for(int i = 0; i < BreakBlock.Count; i++)
		{
			breakSameTypeBlock.Add(BreakBlock[i]);
		}
		
		for(int i = 0; i < BreakBlock.Count; i++)
		{

			// Each bound test keeps the neighbour inside 0–6 before the board is indexed, so edge
			// cells simply get fewer neighbours.
			if(BreakBlock[i].y-1 >= 0 && BreakBlock[i].y-1 < 7)
			{
				Point pt = new Point(BreakBlock[i].x,BreakBlock[i].y-1);
				if(!BreakBlock.Contains(pt) && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB
				    && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					breakSameTypeBlock.Add(pt);
				}
			}
			
			if(BreakBlock[i].y+1 >= 0 && BreakBlock[i].y+1 < 7)
			{
				Point pt = new Point(BreakBlock[i].x,BreakBlock[i].y+1);
				if(!BreakBlock.Contains(pt) && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB 
				    && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					breakSameTypeBlock.Add(pt);
				}
			}
			
			if(BreakBlock[i].x-1 >= 0 && BreakBlock[i].x-1 < 7)
			{
				Point pt = new Point(BreakBlock[i].x-1,BreakBlock[i].y);
				if(!BreakBlock.Contains(pt) && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB 
				    && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					breakSameTypeBlock.Add(pt);
				}
			}
			
			if(BreakBlock[i].x+1 >= 0 && BreakBlock[i].x+1 < 7)
			{
				Point pt = new Point(BreakBlock[i].x+1,BreakBlock[i].y);
				if(!BreakBlock.Contains(pt) && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)pt.x,(int)pt.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB 
				    && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB && enBoard[(int)pt.x,(int)pt.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					breakSameTypeBlock.Add(pt);
				}
			}

		}
		
		return breakSameTypeBlock;
	}

	/// <summary>
	/// Lists every type-bomb cell in _BoardPos order (x-major). It needs AllBlockCheck to have
	/// filled _BoardPos.
	/// </summary>
	public List<Point> GetTypeBombBlocks(CBoard.CBoardInfo[,] enBoard)
	{
		List<Point> listTypeBomb = new List<Point>();
		
		for(int i = 0; i < _BoardPos.Length; i++)
		{
			if(enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].blockType == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
			{
				listTypeBomb.Add(_BoardPos[i]);
			}
		}
		
		return listTypeBomb;
	}

	/// <summary>
	/// Same scan as GetTypeBombBlocks, but for cross bomb cells.
	/// </summary>
	public List<Point> GetCrossBombBlocks(CBoard.CBoardInfo[,] enBoard)
	{
		List<Point> listCrossBomb = new List<Point>();
		for(int i = 0; i < _BoardPos.Length; i++)
		{
			if(enBoard[(int)_BoardPos[i].x,(int)_BoardPos[i].y].blockType == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB)
			{
				listCrossBomb.Add(_BoardPos[i]);
			}
		}

		return listCrossBomb;
	}
	
	/// <summary>
	/// Recursive flood fill. It adds ptBlockPos to listStack, then visits the neighbours at y+1,
	/// y-1, x-1 and x+1 whose block type equals this cell's. A cross or type bomb cell is added but
	/// never expands. Recursion depth is bounded by the 49 cells.
	/// </summary>
	private void SearchForSameBlock(CBoard.CBoardInfo[,] enBoard,Point ptBlockPos,List<Point> listStack)
	{
		bool bHaveBlock = false;
		
		// A cell already in listStack ends this branch. This check is what stops two matching
		// neighbours from recursing into each other forever.
		for(int i = 0; i < listStack.Count; i++)
		{
			if(listStack[i].x == ptBlockPos.x && listStack[i].y == ptBlockPos.y)
			{
				bHaveBlock = true;
			}	
		}
		
		if(!bHaveBlock)
		{	
			bool bSameBoard = false;
			for(int i = 0; i < _listAccordBlocks.Count; i++)
			{
				for(int j = 0 ; j < _listAccordBlocks[i].Count; j++) 
				{
					if(_listAccordBlocks[i][j].x == ptBlockPos.x && _listAccordBlocks[i][j].y == ptBlockPos.y)
					{
						bHaveBlock = true;
					}
				}
			}
			
			for(int i = 0; i < _listDiscordBlocks.Count; i++)
			{
				for(int j = 0 ; j < _listDiscordBlocks[i].Count; j++) 
				{
					if(_listDiscordBlocks[i][j].x == ptBlockPos.y && _listDiscordBlocks[i][j].y == ptBlockPos.y)
					{
						bHaveBlock = true;
					}
				}
			}
			
			
			if(!bSameBoard)
			{
				listStack.Add(ptBlockPos);
			}
		}
		else
		{
			return;
		}
		
		// The bound test comes first so that && short-circuits before an out-of-range neighbour is
		// indexed. The same order holds in the three tests below.
		if((int)ptBlockPos.y+1 < 7 && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType == enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y+1].blockType 
		   && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
		{
			Point ptLocalPos = new Point(ptBlockPos.x,ptBlockPos.y+1);
			SearchForSameBlock(enBoard,ptLocalPos,listStack);
		}
		
		if((int)ptBlockPos.y-1 >= 0 && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType == enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y-1].blockType
		   && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
		{
			Point ptLocalPos = new Point(ptBlockPos.x,ptBlockPos.y-1);
			SearchForSameBlock(enBoard,ptLocalPos,listStack);
		}

		if((int)ptBlockPos.x-1 >= 0 && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType == enBoard[(int)ptBlockPos.x-1,(int)ptBlockPos.y].blockType
		   && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
		{
			Point ptLocalPos = new Point(ptBlockPos.x-1,ptBlockPos.y);
			SearchForSameBlock(enBoard,ptLocalPos,listStack);
		}
		
		if((int)ptBlockPos.x+1 < 7 && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType == enBoard[(int)ptBlockPos.x+1,(int)ptBlockPos.y].blockType
		   && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard[(int)ptBlockPos.x,(int)ptBlockPos.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
		{
			Point ptLocalPos = new Point(ptBlockPos.x+1,ptBlockPos.y);
			SearchForSameBlock(enBoard,ptLocalPos,listStack);	
		}
	}
	
	/// <summary>
	/// Writes coordinates in x-major order; for example, index 10 gets x = 1, y = 3.
	/// </summary>
	private void SetBoardPos()
	{
		int nCount = 0;
		for(int i = 0; i < 7; i++)
		{
			for(int j = 0; j < 7; j++)
			{
				_BoardPos[nCount].x = i;
				_BoardPos[nCount].y = j;
				nCount++;
			}
		}
	}

	/// <summary>
	/// Picks a random discord group whose first cell holds no bomb or item, or returns null when
	/// there is no such group.
	/// </summary>
	public List<Rect> GetChangeBlock(CBoard.CBoardInfo[,] enBoard)
	{
		int nRandomCount;
		// Indexes of discord groups whose first cell holds no bomb block or bomb item. Only the
		// first cell of each group is tested.
		List<int> listCandidate = new List<int>();
		for (nRandomCount = 0; nRandomCount < _listDiscordBlocks.Count; nRandomCount++)
		{
				if (enBoard[(int)_listDiscordBlocks[nRandomCount][0].x, (int)_listDiscordBlocks[nRandomCount][0].y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB 
					&& enBoard[(int)_listDiscordBlocks[nRandomCount][0].x, (int)_listDiscordBlocks[nRandomCount][0].y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB 
					&& enBoard[(int)_listDiscordBlocks[nRandomCount][0].x, (int)_listDiscordBlocks[nRandomCount][0].y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB
					&& enBoard[(int)_listDiscordBlocks[nRandomCount][0].x, (int)_listDiscordBlocks[nRandomCount][0].y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					listCandidate.Add(nRandomCount);
				}
			}
		// With no usable discord group the result is null, unlike the empty list returned when a
		// group has no usable neighbour.
		if (listCandidate.Count == 0)
			return null;
		// Random.Range with int arguments excludes its upper bound, so every candidate can be
		// picked and none past the end.
		nRandomCount = listCandidate[UnityEngine.Random.Range(0, listCandidate.Count)];

		// Each Rect stores a pair of cells: x and y hold the neighbour, and width and height hold
		// the target cell's coordinates.
		List<Rect> changeBlock = new List<Rect>();
		// A single-cell group asks for two pairs; a two-cell group asks for one.
		int nCount = _listDiscordBlocks[nRandomCount].Count == 1? 2 : 1;
		Point targetPos;
		targetPos = new Point();
		Point ptTemp;
		ptTemp = new Point();
		// Each pass tries the target's neighbours at y-1, y+1, x-1 and x+1, in that order. It
		// records the first one that is in no accord group, is outside the chosen group, lies on
		// the board, is not already recorded and holds no bomb or bomb item. A pass with no match
		// adds nothing.
		for(int i = 0; i < nCount; i++)
		{
			// The target is always the group's first cell, so for a pair only that cell's
			// neighbours are tried.
			targetPos.x = _listDiscordBlocks[nRandomCount][0].x;
			targetPos.y = _listDiscordBlocks[nRandomCount][0].y;
			ptTemp.x = targetPos.x;
			ptTemp.y = targetPos.y-1;

			// The range test precedes the board access, so && short-circuits before y = -1 is
			// indexed. changeBlock.Contains makes the second pass skip the neighbour taken by the
			// first. Example: for target (3,3) with (3,2) valid, the first pass gives
			// Rect(3,2,3,3) and the second falls through to (3,4).
			if(!CheckAccordBlock(ptTemp) && ptTemp.y >= 0 && !_listDiscordBlocks[nRandomCount].Contains(ptTemp) && !changeBlock.Contains(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y)) && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB 
			   && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB
			   && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
			{
				changeBlock.Add(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y));
			}
			else
			{
				ptTemp.x = targetPos.x;
				ptTemp.y = targetPos.y+1;
				if(!CheckAccordBlock(ptTemp) && ptTemp.y < 7 && !_listDiscordBlocks[nRandomCount].Contains(ptTemp) && !changeBlock.Contains(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y)) && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB 
				   && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB
				   && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
				{
					changeBlock.Add(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y));
				}
				else
				{
					ptTemp.x = targetPos.x-1;
					ptTemp.y = targetPos.y;
					if(!CheckAccordBlock(ptTemp) && ptTemp.x >= 0 && !_listDiscordBlocks[nRandomCount].Contains(ptTemp) && !changeBlock.Contains(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y)) && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB 
					   && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB
					   && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
					{
						changeBlock.Add(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y));
					}
					else
					{
						ptTemp.x = targetPos.x+1;
						ptTemp.y = targetPos.y;
						if(!CheckAccordBlock(ptTemp) && ptTemp.x < 7 && !_listDiscordBlocks[nRandomCount].Contains(ptTemp) && !changeBlock.Contains(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y)) && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB 
						   && enBoard[(int)ptTemp.x,(int)ptTemp.y].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB
						   && enBoard[(int)ptTemp.x,(int)ptTemp.y].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB)
						{
							changeBlock.Add(new Rect(ptTemp.x, ptTemp.y,targetPos.x,targetPos.y));
						}
					}
				}
			}
		}

		return changeBlock;
	}

	/// <summary>
	/// Returns the non-bomb cells of a 4×4 window chosen by nPos: 0 starts at (1,1), 1 at (2,1), 2
	/// at (1,2), and any other value at (2,2). Example: nPos = 1 covers x 2–5 and y 1–4, at most 16
	/// cells. Every window stays inside the 7×7 board.
	/// </summary>
	public List<Point> GetChangeBombItemBlocks(CBoard.CBoardInfo[,] enBoard, int nPos)
	{
		List<Point> nChangeBombBlocks = new List<Point>();
		int nStartWidiIdx = 0; 
		int nStartHeightIdx = 0;

		if (nPos == 0)
		{
			nStartWidiIdx = 1;
			nStartHeightIdx = 1;
		}
		else if (nPos == 1)
		{
			nStartWidiIdx = 2;
			nStartHeightIdx = 1;
		}
		else if (nPos == 2)
		{
			nStartWidiIdx = 1;
			nStartHeightIdx = 2;
		}
		else
		{
			nStartWidiIdx = 2;
			nStartHeightIdx = 2;
		}

		int nEndWidthIdx = nStartWidiIdx + 4;
		int nEndHeightIdx = nStartHeightIdx + 4;

		for (int i = nStartWidiIdx; i < nEndWidthIdx; i++)
		{
			for (int j = nStartHeightIdx; j < nEndHeightIdx; j++)
			{
				if (enBoard [i, j].blockType != CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB && enBoard [i, j].blockType != CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB && enBoard [i, j].itemType != Item.ITEM_TYPE.ITEM_FEVER_BOMB && enBoard [i, j].itemType != Item.ITEM_TYPE.ITEM_CHANGE_BOMB)
				{
					nChangeBombBlocks.Add (new Point(i, j));
				}
			}
		}

		return nChangeBombBlocks;
	}

	/// <summary>
	/// True when ptPos is in any accord group. The break leaves only the inner loop, but once the
	/// flag is set it stays true.
	/// </summary>
	public bool CheckAccordBlock(Point ptPos)
	{
		bool bAccordCheck = false;
		for(int i = 0; i < _listAccordBlocks.Count; i++)
		{
			for(int j = 0 ; j < _listAccordBlocks[i].Count; j++)
			{
				if(_listAccordBlocks[i][j].x == ptPos.x && _listAccordBlocks[i][j].y == ptPos.y)
				{
					bAccordCheck = true;
					break;
				}
			}
		}

		return bAccordCheck;
	}

	/// <summary>
	/// Finds the first fever bomb item and reports whether its cell lies in a discord group from
	/// the last AllBlockCheck. With no such item on the board the result is false.
	/// </summary>
	public bool CheckFeverBombItemIsDiscordBlock (CBoard.CBoardInfo[,] enBoard)
	{
		bool bCheckItemDiscord = false;
		List<List<Point>> DiscordBlocks = GetDiscordBlocks ();
		Point ptFeverBombItem = GetFeverBombItemPos (enBoard);
		// (-1,-1) is the not-found result of GetFeverBombItemPos.
		if(ptFeverBombItem.x == -1 || ptFeverBombItem.y == -1)
		{
			return false;
		}

		for(int i = 0; i < DiscordBlocks.Count; i++)
		{
			for(int j = 0 ; j < DiscordBlocks[i].Count; j++)
			{
				if(DiscordBlocks[i][j].x == ptFeverBombItem.x && DiscordBlocks[i][j].y == ptFeverBombItem.y)
				{
					bCheckItemDiscord = true;
				}
			}
		}

		return bCheckItemDiscord;
	}

	/// <summary>
	/// Same check as CheckFeverBombItemIsDiscordBlock, applied to the first change bomb item.
	/// </summary>
	public bool CheckChangeBombItemIsDiscordBlock (CBoard.CBoardInfo[,] enBoard)
	{
		bool bCheckItemDiscord = false;
		List<List<Point>> DiscordBlocks = GetDiscordBlocks ();
		Point ptFeverBombItem = GetChangeBombItemPos (enBoard);
		if(ptFeverBombItem.x == -1 || ptFeverBombItem.y == -1)
		{
			return false;
		}
		
		for(int i = 0; i < DiscordBlocks.Count; i++)
		{
			for(int j = 0 ; j < DiscordBlocks[i].Count; j++)
			{
				if(DiscordBlocks[i][j].x == ptFeverBombItem.x && DiscordBlocks[i][j].y == ptFeverBombItem.y)
				{
					bCheckItemDiscord = true;
				}
			}
		}
		
		return bCheckItemDiscord;
	}

	/// <summary>
	/// Returns a new outer list holding the same group lists. Adding or removing groups in it
	/// leaves the stored list alone, but editing a group edits the stored one.
	/// </summary>
	public List<List<Point>> GetAccordBlocks()
	{
		List<List<Point>> listPoint = new List<List<Point>>();
		
		for(int i = 0; i < _listAccordBlocks.Count; i++)
		{	
			listPoint.Add(_listAccordBlocks[i]);
		}
		
		return listPoint;
	}
	
	/// <summary>
	/// Shallow copy of the discord groups, shared in the same way as in GetAccordBlocks.
	/// </summary>
	public List<List<Point>> GetDiscordBlocks()
	{
		List<List<Point>> listPoint = new List<List<Point>>();
		
		for(int i = 0; i < _listDiscordBlocks.Count; i++)
		{	
			listPoint.Add(_listDiscordBlocks[i]);
		}
		
		return listPoint;
	}

	/// <summary>
	/// Scans x-major and returns the first fever bomb item cell, the one with the lowest x and then
	/// the lowest y. Returns (-1,-1) when there is none.
	/// </summary>
	public Point GetFeverBombItemPos (CBoard.CBoardInfo[,] enBoard)
	{
		Point pt = new Point();
		
		for(int i = 0; i < 7; i++)
		{
			for(int j = 0; j < 7; j++) {
				if(enBoard[i,j].itemType == Item.ITEM_TYPE.ITEM_FEVER_BOMB) {	
					pt.x = i;
					pt.y = j;
					return pt;
				}
			}
		}

		pt.x = -1;
		pt.y = -1;
		
		return pt;
	}

	/// <summary>
	/// Change bomb counterpart of GetFeverBombItemPos, with the same scan order and the same
	/// (-1,-1) result.
	/// </summary>
	public Point GetChangeBombItemPos (CBoard.CBoardInfo[,] enBoard)
	{
		Point pt = new Point();
		
		for(int i = 0; i < 7; i++)
		{
			for(int j = 0; j < 7; j++) {
				if(enBoard[i,j].itemType == Item.ITEM_TYPE.ITEM_CHANGE_BOMB) {	
					pt.x = i;
					pt.y = j;
					return pt;
				}
			}
		}
		
		pt.x = -1;
		pt.y = -1;
		
		return pt;
	}
}
