/*
 * Holds one item's type and sprite. SetItem loads the sprite for a fever or change bomb and places
 * it at the block sprite's local position plus 12 in x and 11 in y, keeping the sprite's own z.
 */
using UnityEngine;
using io.vec.util;

public class Item : MonoBehaviour {
	public	Point		_ptPos;
	public UISprite _sprItem;
	public ITEM_TYPE _Type;
	
	public enum ITEM_TYPE
	{
		ITEM_NONE = 0,
		ITEM_FEVER_BOMB,
		ITEM_CHANGE_BOMB
	}

	/// <summary>
	/// Hides object.GetType for calls made through an Item reference, returning the item type
	/// instead of a System.Type.
	/// </summary>
	public ITEM_TYPE GetType()
	{
		return _Type;
	}

	public UISprite GetSprite()
	{
		return _sprItem;
	}

	void Start () {
		_ptPos.x = 12f;
		_ptPos.y = 11f;
	}

	public void SetItem(ITEM_TYPE type, UISprite sprBlock)
	{
		_Type = type;
		// Only the two bomb types load a sprite; any other type keeps whatever _sprItem already
		// holds.
		if(_Type == ITEM_TYPE.ITEM_FEVER_BOMB)
		{
			_sprItem = Function.Load_Image ( new Point(72f, 65f), 1, "S_Item_FeverBomb", "S_Item_FeverBomb", "OBJ_BLOCK/ITEM");
		}
		else if (_Type == ITEM_TYPE.ITEM_CHANGE_BOMB)
		{
			_sprItem = Function.Load_Image ( new Point(68f, 64f), 1, "S_Item_ChangeBomb", "S_Item_ChangeBomb", "OBJ_BLOCK/ITEM");
		}
		Point pt = new Point();
		// Example: a block at (100, 50) puts the item at (112, 61).
		pt.x = sprBlock.transform.localPosition.x + 12f;
		pt.y = sprBlock.transform.localPosition.y + 11f;

		_sprItem.transform.localPosition = new Vector3(pt.x,pt.y, _sprItem.transform.localPosition.z);
		_sprItem.enabled = true;
	}
}
