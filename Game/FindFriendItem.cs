/*
 * A row in a friend search list: UpdateInfo stores the profile and friend-type records, shows the
 * nickname, hides the add button for existing friends and requests the avatar. The handlers then
 * send requests for the stored profile through the socket process of the loaded scene.
 */
using UnityEngine;
using MClient;

public class FindFriendItem : MonoBehaviour
{
	public UITexture	utPhoto;				//친구 사진
	public UILabel 		ulNickName;				//친구 닉네임
	public UIButton		ubAddFriend;			//추가하면 disable
	
	private stINFO_LISTPROFILE INFO;
	private stINFO_FRIENDTYPE fTYPE;
	
	//===============================
	private bool isFriend()
	{
		if(fTYPE != null)
		{
			if( (fTYPE.nISFACEBOOK == 1)||(fTYPE.nISONGAME == 1)||(fTYPE.nISPHONE == 1) )
			{
				return true;
			}
		}
		return false;
	}
	
	//===============================
	private void OnPhoto()
	{
		FriendsSocketProcess.Instance.PP_UserInfoReq( INFO.szID );
	}

	private void OnAddFriend()
	{
		ubAddFriend.isEnabled = false;
		
		if(Application.loadedLevelName.Equals("SCFriends"))
		{
			FriendsSocketProcess.Instance.PP_SendMessage( INFO.szID, INFO.szNICK, 1, string.Empty, 0, 0);
		}

		if(Application.loadedLevelName.Equals("SCMainHome"))
		{
			MainHomeSocketProcess.Instance.PP_SendMessage( INFO.szID, INFO.szNICK, 1, string.Empty, 0, 0);
		}
	}
	
	private void OnAddBlock()
	{
		if(Application.loadedLevelName.Equals("SCFriends"))
		{
			FriendsSocketProcess.Instance.PP_BlockFriend(isFriend()==true?1:0,
														INFO,fTYPE,
														0,0,0);	
		}
	}
	
	//===============================
	public void UpdateInfo( stINFO_LISTPROFILE info, stINFO_FRIENDTYPE ftype)
	{
		INFO 		= info;
		fTYPE		= ftype;
		
		ulNickName.text = INFO.szNICK;
		
		if(isFriend())
		{
			ubAddFriend.gameObject.SetActive(false);
		}
		
		AvtDownloader.Instance.reqAvatar(false, INFO.szPHOTO.Length>0?true:false, false, INFO.szPHOTO, null, utPhoto, 56, 56, false, false, INFO.nSEX, false);
	}
}
