using UnityEngine;

/// <summary>
/// Helpers of the block board: where a cell sits on the screen, and sprites made and removed at
/// run time under an object of the board.
/// </summary>
public static class Function
{
	/// <summary>Width and height of a cell. Row 0 is the top row.</summary>
	public const float CELL_SIZE = 90f;

	/// <summary>Cell (3, 3) is the board's centre at (0, 0); x grows to the right, y upwards.</summary>
	public static Point Get_BoardPos(int nCol, int nRow)
	{
		return new Point((nCol - 3) * CELL_SIZE, (3 - nRow) * CELL_SIZE);
	}

	/// <summary>
	/// Makes a shown sprite of the given size, named and drawn as szSprite, under the object at
	/// szParent. szFrame and nFrames name the frames that an AniFrame plays on it.
	/// </summary>
	public static UISprite Load_Image(Point size, int nFrames, string szFrame, string szSprite, string szParent, short nDepth = 0)
	{
		GameObject go = new GameObject(szSprite);
		GameObject parent = GameObject.Find(szParent);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localScale = new Vector3(size.x, size.y, 1);
		go.transform.localPosition = new Vector3(0, 0, -nDepth);
		UISprite spr = go.AddComponent<UISprite>();
		spr.spriteName = szSprite;
		return spr;
	}

	/// <summary>As Load_Image, but hidden until its burst animation plays.</summary>
	public static UISprite Load_Burst(Point size, int nFrames, string szFrame, string szSprite, string szParent, short nDepth = 0)
	{
		UISprite spr = Load_Image(size, nFrames, szFrame, szSprite, szParent, nDepth);
		spr.enabled = false;
		return spr;
	}

	public static void Del_spr(UISprite spr)
	{
		if (spr != null)
			Object.DestroyImmediate(spr.gameObject);
	}
}
