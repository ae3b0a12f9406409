using UnityEngine;

/// <summary>
/// One block of the 7×7 board: its sprite, its cell, its type and the item it may carry. A click
/// on its sprite goes to GamePlayMgr's OnClickBlock.
/// </summary>
public class CBlock
{
	/// <summary>BLOCK_0 to BLOCK_4 are the five colours (values 1 to 5); then the two bombs.</summary>
	public enum BLOCK_TYPE
	{
		BLOCK_NONE = 0,
		BLOCK_0,
		BLOCK_1,
		BLOCK_2,
		BLOCK_3,
		BLOCK_4,
		BLOCK_CROSS_BOMB,
		BLOCK_TYPE_BOMB,
	}

	UISprite _sprBlock;
	Point _ptBoardPos;
	BLOCK_TYPE _Type = BLOCK_TYPE.BLOCK_NONE;
	Item _item;
	string _szBackupSprite = string.Empty;

	/// <summary>Makes the block's sprite on the board; false when it could not be made.</summary>
	public bool Init(int nCol, int nRow, BLOCK_TYPE type)
	{
		_sprBlock = Function.Load_Image(new Point(Function.CELL_SIZE, Function.CELL_SIZE), 1, "S_Block", "S_Block0", "OBJ_BLOCK/BLOCK");
		if (_sprBlock == null)
			return false;
		UIButtonMessage msg = _sprBlock.gameObject.AddComponent<UIButtonMessage>();
		msg.target = GamePlayMgr.GetInstance().gameObject;
		msg.functionName = "OnClickBlock";
		ReCreateBlock(nCol, nRow, type);
		return true;
	}

	/// <summary>Makes this block a new one of the type in the cell, without item.</summary>
	public void ReCreateBlock(int nCol, int nRow, BLOCK_TYPE type)
	{
		SetMyBoardPos(nCol, nRow);
		SetType(type);
		SetMySprite(type);
		SetBackupBlock();
		ClearItem();
		Point pos = Function.Get_BoardPos(nCol, nRow);
		_sprBlock.transform.localPosition = new Vector3(pos.x, pos.y, _sprBlock.transform.localPosition.z);
	}

	public UISprite GetMySprite() { return _sprBlock; }
	public GameObject GetMyObject() { return _sprBlock.gameObject; }
	public Vector3 GetMyObjectPos() { return _sprBlock.transform.localPosition; }
	public Point GetMyBoardPos() { return _ptBoardPos; }
	public void SetMyBoardPos(int nCol, int nRow) { _ptBoardPos = new Point(nCol, nRow); }
	public BLOCK_TYPE GetMyType() { return _Type; }
	public void SetType(BLOCK_TYPE type) { _Type = type; }

	public void SetMySprite(string szSprite)
	{
		_sprBlock.spriteName = szSprite;
	}

	public void SetMySprite(BLOCK_TYPE type)
	{
		if (type == BLOCK_TYPE.BLOCK_CROSS_BOMB)
			SetMySprite("S_Cross_Bomb0");
		else if (type == BLOCK_TYPE.BLOCK_TYPE_BOMB)
			SetMySprite("S_Type_Bomb0");
		else
			SetMySprite("S_Block" + ((int)type - 1));
	}

	/// <summary>Keeps the present sprite as the block's own look, which a miss shows again.</summary>
	public void SetBackupBlock()
	{
		_szBackupSprite = _sprBlock.spriteName;
	}

	/// <summary>A tap that breaks nothing: the block shows its own look and shakes.</summary>
	public void ChangeMissBlock()
	{
		_sprBlock.spriteName = _szBackupSprite;
		_sprBlock.animation.Play();
	}

	public Item.ITEM_TYPE GetMyItem()
	{
		return _item == null ? Item.ITEM_TYPE.ITEM_NONE : _item.GetType();
	}

	public void SetItme(Item.ITEM_TYPE type)
	{
		if (_item == null)
			_item = _sprBlock.gameObject.GetComponent<Item>() ?? _sprBlock.gameObject.AddComponent<Item>();
		_item.SetItem(type, _sprBlock);
	}

	public void ClearItem()
	{
		if (_item == null)
			return;
		Function.Del_spr(_item.GetSprite());
		_item._sprItem = null;
		_item._Type = Item.ITEM_TYPE.ITEM_NONE;
	}

	/// <summary>The block drops into its cell after fDelay; nAniNum picks the side it comes from:
	/// above, the left or the right.</summary>
	public void StartAnimate(float fDelay, int nAniNum)
	{
		Vector3 to = GetMyObjectPos();
		Vector3[] from = { new Vector3(0, 7 * Function.CELL_SIZE, 0), new Vector3(-7 * Function.CELL_SIZE, 0, 0), new Vector3(7 * Function.CELL_SIZE, 0, 0) };
		_sprBlock.enabled = false;
		Move(to + from[nAniNum % 3], to, fDelay, 0.2f);
	}

	/// <summary>Falls from where it is to ptTo after fDelay, taking fTimePerCell for each cell.</summary>
	public void BlockFallAnimation(Point ptTo, float fDelay, float fTimePerCell)
	{
		Vector3 from = GetMyObjectPos();
		Vector3 to = new Vector3(ptTo.x, ptTo.y, from.z);
		Move(from, to, fDelay, fTimePerCell * System.Math.Abs(from.y - to.y) / Function.CELL_SIZE);
	}

	/// <summary>
	/// A new block falls from its start row above the board (rcPos.width, rcPos.height), nOverY
	/// higher still, into its cell (rcPos.x, rcPos.y) after fDelay, taking fTimePerRow for each
	/// row of its cell plus fTime.
	/// </summary>
	public void NewBlockFallAnimation(Rect rcPos, float fTimePerRow, float fDelay, float fTime, uint nOverY)
	{
		Point ptFrom = Function.Get_BoardPos((int)rcPos.width, (int)rcPos.height);
		Point ptTo = Function.Get_BoardPos((int)rcPos.x, (int)rcPos.y);
		float z = _sprBlock.transform.localPosition.z;
		_sprBlock.enabled = false;
		Move(new Vector3(ptFrom.x, ptFrom.y + nOverY, z), new Vector3(ptTo.x, ptTo.y, z), fDelay, fTimePerRow * rcPos.y + fTime);
	}

	void Move(Vector3 from, Vector3 to, float fDelay, float fTime)
	{
		GameObject obj = _sprBlock.gameObject;
		GamePlayMgr.g_NewAniMgr.AddAniObject(obj);
		GamePlayMgr.g_NewAniMgr.SetAniMove(obj, from, to, fDelay, fTime);
		GamePlayMgr.g_NewAniMgr.EnableActiveMode(obj, true, GamePlayMgr.g_NewAniMgr.aniAutoDel);
	}
}
