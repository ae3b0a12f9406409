using UnityEngine;

/// <summary>
/// Entry for one row of the friends, block or message list; active -1 means not in use.
/// </summary>
public class LinkFriendsInfo {
	public int active = -1;
	public stINFO_FRIENDINFO friendInfo = null;
	public stINFO_BLOCKFRIEND blockInfo = null;
	public stINFO_MESSAGE messageInfo = null;
	public GameObject linkObject = null;
	public bool bEnable = false;
	public bool bShow = false;
	public bool bReadyUpdate = false;
	public int tempFindIndex = -1;

	public LinkFriendsInfo() {
		Reset();
	}

	/// <summary>
	/// tempFindIndex keeps its value across Reset.
	/// </summary>
	public void Reset() {
		active=-1;
		friendInfo=null;
		blockInfo=null;
		messageInfo=null;
		linkObject = null;
		bEnable=false;
		bShow=false;
		bReadyUpdate=false;
	}
}
