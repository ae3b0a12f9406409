using UnityEngine;

/// <summary>
/// One row of the friends tab: photo, nickname, status message and whether the friend is on line;
/// its buttons write to the friend or block them.
/// </summary>
public class FriendsInfoFriendItem : MonoBehaviour
{
	public UITexture	utPhoto;				//친구 사진
	public UILabel		ulNickName;				//친구 닉네임
	public UILabel		ulStatusMsg;			//상태 메시지
	public UISprite		usConnected;			//접속중 표시

	private stINFO_FRIENDINFO INFO;

	public void UpdateInfo(stINFO_FRIENDINFO info)
	{
		INFO = info;
		ulNickName.text = INFO.stFRIENDPROFILE.szNICK;
		ulStatusMsg.text = INFO.szSTATUSMSG;
		usConnected.enabled = INFO.stCONNECTINFO.nISCONNECTED == 1;
	}

	private void OnMessage()
	{
		// The reply panel writes to the sender of a message; a new message is one with no index.
		stINFO_MESSAGE msg = new stINFO_MESSAGE();
		msg.stFROMPROFILE = INFO.stFRIENDPROFILE;
		PANEL_MessageReply.Instance.EnableWindow(true);
		PANEL_MessageReply.Instance.SetEnviroment(msg, false);
	}

	private void OnBlock()
	{
		FriendsCatalogOfFriends.Instance.OnAddBlockProcess(INFO);
	}
}
