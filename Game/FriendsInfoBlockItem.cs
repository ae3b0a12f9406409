using UnityEngine;

/// <summary>
/// One row of the block tab: photo and nickname, and the button that lifts the block.
/// </summary>
public class FriendsInfoBlockItem : MonoBehaviour
{
	public UITexture	utPhoto;				//사진
	public UILabel		ulNickName;				//닉네임

	private stINFO_BLOCKFRIEND INFO;

	public void UpdateInfo(stINFO_BLOCKFRIEND info)
	{
		INFO = info;
		ulNickName.text = INFO.stPROFILE.szNICK;
	}

	private void OnUnblock()
	{
		FriendsSocketProcess.Instance.PP_BlockFriend(0, INFO.stPROFILE, INFO.stFRIENDTYPE, INFO.nHIDX, INFO.nLIDX, GAME_STATE.BLOCKUSERDEL);
	}
}
