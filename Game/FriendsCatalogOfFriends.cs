/*
 * Shows the friends list in a scrolling grid that reuses at most 15 row objects for a longer list.
 * Server entries land in INFOs with online friends ahead of offline ones. AddOrEditFriendLink
 * matches each entry to a LinkFriendsInfo in the FriendsListRecycler by profile ID, so a repeated
 * ID edits the existing link instead of adding one. When a drag ends near either end of the scroll
 * bar, the recycler's start point moves, RefreshFriendsInfo rebinds rows through ChangeObject, and
 * the scroll value is moved back to match. The class also confirms a block request through a
 * yes/no prompt and listens for app icon downloads while enabled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FriendsCatalogOfFriends : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake to the component that woke last, and other scripts reach the friends list
	/// through it.
	/// </summary>
	public static FriendsCatalogOfFriends Instance;
	
	/// <summary>
	/// Row prefab; each visible friend gets a clone of it under ugRoot.
	/// </summary>
	public GameObject pfITEM;
	public UIGrid ugRoot;
	/// <summary>
	/// Start points its onDragFinished at OnFriendListDragFinished.
	/// </summary>
	public UIDraggablePanel udpFriends;
	public UIScrollBar usbScroll;
	
	#region -Private Members-
	/// <summary>
	/// Keeps the links, the grid objects by slot index and linkStartPoint, and raises the delete
	/// and break events handled below.
	/// </summary>
	FriendsListRecycler RLRecycler 			= null;
	/// <summary>
	/// Every friend received from the server; only the visible part has rows.
	/// </summary>
	List<stINFO_FRIENDINFO> INFOs 			= null;
	
	/// <summary>
	/// Set by EnableFocus. Without focus, the drag and recycler handlers return at once and
	/// deletions leave the rows alone.
	/// </summary>
	bool bFocusActive = false;
	/// <summary>
	/// Holds the scroll value from drag end until the delayed ResetDragFinished reads it.
	/// </summary>
	float saveScrollValue = 0f;
	#endregion
	
	
	#region -Uniy Event-
	/// <summary>
	/// Builds the recycler and the list before Start calls ResetContents on them.
	/// </summary>
	void Awake()
	{
		Instance 			= this;		
		RLRecycler 			= new FriendsListRecycler(100); // 창갯수*2(위아래인접창)+2(위아래인접창)
		INFOs 				= new List<stINFO_FRIENDINFO>();
	}
	
	void Start()
	{
		// Reset
		// 모든 게임이 처음 실행될때 한번만 셋팅됨.
		ResetContents(true);
		
		// 드래그 이벤트
		SetDragFinishedEvent();
		
		// 레귤레이터 이벤트
		RLRecycler.onDeleteObjectEventHandler 	+= OnDeleteObjectEventHandler;
		RLRecycler.onBreakObjectEventHandler 	+= OnBreakObjectEventHandler;
	}
	#endregion

	#region -Init-
	/// <summary>
	/// Sets the drag finished event.
	/// </summary>
	void SetDragFinishedEvent()
	{
		udpFriends.onDragFinished = OnFriendListDragFinished;
	}
	#endregion

	#region -Main Func-
	/// <summary>
	/// Counts the active friend rows under the grid, which also gives the slot index of the next
	/// row.
	/// </summary>
	int GetCountObject()
	{
		FriendsInfoFriendItem[] rays = ugRoot.gameObject.GetComponentsInChildren<FriendsInfoFriendItem>();
		return rays.Length;
	}
	
	/// <summary>
	/// Requests the friend's avatar into the row texture at 74 by 74. Photo loading is flagged only
	/// when szPHOTO is non-empty, and the friend's sex is passed along.
	/// </summary>
	void AutoMatchItemToObject(LinkFriendsInfo info, FriendsInfoFriendItem rItem)
	{
		AvtDownloader.Instance.reqAvatar(false, (info.friendInfo.stFRIENDPROFILE.szPHOTO.Length > 0) ? true : false, 
			false, 
			info.friendInfo.stFRIENDPROFILE.szPHOTO, 
			null, 
			rItem.utPhoto,
			74f, 74f, false, false, info.friendInfo.stFRIENDPROFILE.nSEX);
	}

	void AddFriendItem(LinkFriendsInfo info, bool bReposition)
	{
		////////////////////////////////////////////////////////////////////////////
		// 추가하는 인덱스번호는 UIGrid child의 갯수랑 같음
		////////////////////////////////////////////////////////////////////////////
		int entry = GetCountObject();
		// At most 15 rows exist. With 14 rows present, the new one takes slot 14, and any further
		// row is refused with a log.
		if(entry >= 15)
		{
			Debug.Log("FriendsCatalogOfFriends:AddFriendItem, #ERROR entry="+entry);
			return;
		}
		
		// The row is linked to info before UpdateFriendLink, which ignores links without an
		// object.
		GameObject rbold 		= NGUITools.AddChild(ugRoot.gameObject, pfITEM);	
		FriendsInfoFriendItem item 	= rbold.GetComponent<FriendsInfoFriendItem>();

		// 그리드 오브젝트 연결
		RLRecycler.SetGridObject(entry, rbold);
		
		// 링크방 연결
		info.linkObject = rbold;	
		
		// 오브젝트 갱신
		UpdateFriendLink(info);
		
		// 자동 매칭
		AutoMatchItemToObject(info, item);
		
		// 배치정렬
		if(bReposition)
		{
			ugRoot.Reposition();
		}
	}

	/// <summary>
	/// Writes friendInfo into the linked row once per change. bReadyUpdate is cleared before
	/// UpdateInfo, so a second call without new data does nothing. A null link or a null row is
	/// logged and skipped.
	/// </summary>
	void UpdateFriendLink(LinkFriendsInfo LRI)
	{
		if(LRI == null)
		{
			Debug.Log("FriendsCatalogOfFriends:UpdateFriendLink, #ERROR LinkFriendsInfo == null");
			return;
		}
		
		if(LRI.linkObject == null)
		{
			Debug.Log("FriendsCatalogOfFriends:UpdateFriendLink, #ERROR LinkFriendsInfo.linkObject == null");
			return;
		}

		if(!LRI.bReadyUpdate)
		{
			return;
		}
			
		LRI.bReadyUpdate  = false;
		FriendsInfoFriendItem roomItem = LRI.linkObject.GetComponent<FriendsInfoFriendItem>();
		roomItem.UpdateInfo(LRI.friendInfo);
	}

	/// <summary>
	/// Moves info onto row destObj. The texture currently on destObj is released first. An unlinked
	/// entry is simply linked and loaded. A linked entry also has its old row's texture released
	/// when the recycler still maps that row to it. Setting bReadyUpdate in both paths makes
	/// UpdateFriendLink rewrite the row.
	/// </summary>
	void ChangeObject(GameObject destObj, LinkFriendsInfo info)
	{
		if(destObj == null || info == null)
		{
			Debug.Log("FriendsCatalogOfFriends:ChangeObject, #ERROR destObj == null || roomInfo == null");
			return;
		}		
			
		FriendsInfoFriendItem roomItem = destObj.GetComponent<FriendsInfoFriendItem>();
		AvtDownloader.Instance.SetBreakUITexture(roomItem.utPhoto);
		
		if(info.linkObject == null)
		{
			// 다운로드 허용
			info.bReadyUpdate = true;	
			info.linkObject = destObj;	
			UpdateFriendLink(info);		
			// 자동 매칭	
			AutoMatchItemToObject(info, roomItem);			
			return;
		}
		
		FriendsInfoFriendItem tmpRoomItem = info.linkObject.GetComponent<FriendsInfoFriendItem>();
		// The row this entry used before is also released, because the entry is about to move to
		// destObj, unless an entry before it has already taken that row in this refresh.
		if (RLRecycler.FindLink(info.linkObject) == info)
			AvtDownloader.Instance.SetBreakUITexture(tmpRoomItem.utPhoto);
		
		// 신청 허용
		info.bReadyUpdate = true;	
		info.linkObject = destObj;		
		UpdateFriendLink(info);
		// 자동 매칭	
		AutoMatchItemToObject(info, roomItem);
	}
	
	
	/// <summary>
	/// Looks the friend up by profile ID first. A known ID replaces friendInfo and rewrites the row
	/// only if the link is enabled and visible. An unknown ID takes a link from the free pool and
	/// is appended, and it gets a row only if isShowArea puts it in the window.
	/// </summary>
	void AddOrEditFriendLink(stINFO_FRIENDINFO friendInfo, bool bReposition)
	{
		////////////////////////////////////////////////////////////////////////////
		LinkFriendsInfo LRI = RLRecycler.FindFriendLink(friendInfo.stFRIENDPROFILE.szID);

		if(LRI == null)
		{
			LinkFriendsInfo newFriend 		= RLRecycler.nextFree;
			newFriend.friendInfo 			= friendInfo;
			newFriend.bEnable 				= true;
			
			// The returned list position becomes linkStartPoint when this is the first visible
			// link while the start point is -1.
			int index 						= RLRecycler.AddLink(newFriend);
			newFriend.bShow 				= RLRecycler.isShowArea(newFriend);
			
			if(newFriend.bShow)
			{
				if(RLRecycler.linkStartPoint == -1)
				{
					RLRecycler.linkStartPoint 	= index;	
				}
			}
			
			// 갱신 허용
			newFriend.bReadyUpdate 			= true;		
			
			// bReadyUpdate is already set, so AddFriendItem fills the row straight away.
			if(newFriend.bShow)
			{
				AddFriendItem(newFriend, bReposition);	
			}
		}
		else
		{
			LRI.friendInfo 					= friendInfo;
			
			// 갱신 허용
			LRI.bReadyUpdate 				= true;
			
			if(LRI.bEnable && LRI.bShow)
			{
				UpdateFriendLink(LRI);
			}
		}
		////////////////////////////////////////////////////////////////////////////
	}
	
	/// <summary>
	/// Deletes a friend's link by ID and rebinds the view. The link at the new start point is
	/// fetched before DelFriendLink shifts later indices, and its new index is then written back as
	/// linkStartPoint.
	/// </summary>
	void DeleteFriendInfo(string szID)
	{
		LinkFriendsInfo roomInfo1 = RLRecycler.FindFriendLink(szID);
		if(roomInfo1 == null)
		{
			Debug.Log("FriendsCatalogOfFriends:DeleteRankInfo, #ERROR not found, id=" + szID);
			return;
		}

		// Captured before deletion, because only a visible removal needs the rows rebuilt.
		bool bShow 		= roomInfo1.bShow;
		
		// step1
		int index 		= RLRecycler.AutoRepositionStartPoint(roomInfo1);
		
		// step2
		LinkFriendsInfo roomInfo2 = null;	
		if(index != -1)
		{
			roomInfo2 = RLRecycler.GetLinkInfoOfIndex(index);
		}
	
		// step3
		RLRecycler.DelFriendLink(szID);
		
		// step4
		if(roomInfo2 != null)
		{
			RLRecycler.linkStartPoint = RLRecycler.GetIndexOfLink(roomInfo2);
		}
		
		// step5
		if(bShow)
		{
			RLRecycler.CalcStartPoint(RLRecycler.linkStartPoint);
			RefreshFriendsInfo();
		}
	}
	
	/*
	Action UR --
	1.데이터 1개를 삭제하면 데이터가 앞으로 땡겨짐.
	  -> Link리스트에서의 위치를 가르키는 startLinkPoint는 일정함.
	2. 오브젝트도 앞으로 땡겨짐.	
	
	Action BR --
	1.데이디 1개를 복원하고
	2.데이터 1개가 추가되면서 뒤로 밀림.
	 -> Link리스트에서의 위치를 가르키는 startLinkPoint는 일정함.
	3. 오브젝트는 AutoMotion 적용
	*/

	void RefreshFriendsInfo()
	{
		// Rebinds each visible slot to its current link. A start point of -1 stops the refresh,
		// and when the recycler has no links left the list is reset completely, INFOs included.
		int pt = RLRecycler.linkStartPoint;	
		////////////////////////////////////////////////////////////////
		if(pt == -1)
		{
			// 전체 초기화
			if(RLRecycler.GetEntryLink()==0)
			{
				ResetContents(true);
			}
			Debug.Log("FriendsCatalogOfFriends:RefreshFriendsInfo, #ERROR RLRecycler.linkStartPoint == -1");
			return;	
		}
			
		int showEntry 										= RLRecycler.GetShowEntryLink();
		int objctEntry 										= RLRecycler.GetEntryGridObjects();
		int grEntry 										= 0;
		// Surplus rows are handed to AutoRefreshGridObjects, whose returned count later triggers a
		// layout. A shortage of rows ends the refresh with a log.
		if (showEntry != objctEntry)
		{
			if (showEntry < objctEntry)
			{
				grEntry 									= RLRecycler.AutoRefreshGridObjects();
			}
			else if (showEntry > objctEntry)
			{
				Debug.Log("RefreshFriendsInfo:RefreshRoomInfo, #ERROR showEntry="+showEntry+", objectEntry="+objctEntry);
				return;
			}
		}

		// Slot idx pairs with grid object idx, and only mismatched pairs go through ChangeObject.
		for(int idx=0 ; idx<showEntry ; ++idx)
		{
			LinkFriendsInfo roomInfo 						= RLRecycler.GetRoomInfoOfShowIndex(idx);
			GameObject gridObject 							= RLRecycler.GetGridObject(idx);
			if(roomInfo.linkObject!=gridObject)
			{
				if(gridObject==null)
				{
					Debug.Log("FriendsCatalogOfFriends:RefreshRoomInfo, #ERROR gridObject == null");
					return;
				}
				ChangeObject(gridObject, roomInfo);
			}
		}
		
		if(grEntry>0)
		{
			ugRoot.Reposition();
		}
	}
	
	#endregion
	
	#region -Event Handler-
	// 이벤트 핸들러
	void OnDeleteObjectEventHandler(GameObject obj)
	{
		// Without focus no rows should exist, so recycler events are ignored.
		if(!bFocusActive)
		{
			return;
		}
		
		FriendsInfoFriendItem rItem 							= obj.GetComponent<FriendsInfoFriendItem>();
		if(rItem == null)
		{
			Debug.Log("FriendsCatalogOfFriends:OnDeleteObjectEventHandler, #ERROR rItem == null");
			return;
		}
		AvtDownloader.Instance.SetBreakUITexture(rItem.utPhoto);
		// Destroyed at once so later child counts no longer include this row.
		DestroyImmediate(rItem.gameObject);
	}
	
	public void OnFriendListDragFinished()
	{
		if(!bFocusActive)
		{
			return;
		}
		
		// Window shifting only applies once all 15 rows are in use.
		int grEntry = RLRecycler.GetEntryGridObjects();
		if(grEntry < 15)
		{
			return;
		}				
			
		// Kept for the delayed callback below, which AniTickMgr runs by the method name
		// ResetDragFinished after 0.001 seconds.
		saveScrollValue 	= usbScroll.scrollValue;
		
		// 타임 지연 처리(드레그 이벤트 직후처리.)
		AniTickMgr.Instance.UTIL_TimeCallBack(this.gameObject, "ResetDragFinished", 0, 0.001f);
	}
	
    /// <summary>
    /// Moves the visible window after a drag. A saved value under 0.1, 0.2 or 0.3 allows a move
    /// back of 5, 4 or 3 entries, and a value over 0.9, 0.8 or 0.7 allows a move forward of 5, 4 or
    /// 3. The scroll bar is then corrected by a tenth per entry moved.
    /// </summary>
    void ResetDragFinished(int id)
	{
		float getScrollValue = saveScrollValue;
		if(getScrollValue < 0.5f)
		{
			// Prev Back
			int filterBack = 0;
			if(getScrollValue<0.1f)
			{
				filterBack 		= 5;
			}
			else if(getScrollValue<0.2f)
			{
				filterBack 		= 4;
			}
			else if(getScrollValue<0.3f)
			{
				filterBack 		= 3;
			}
			
			if(filterBack == 0)
			{
				return;
			}
			
			if(RLRecycler.isFirstStartPoint())
			{
				return;
			}
			
			// step1
			int enableCount1 	= RLRecycler.GetBackEnableCountOnMax(RLRecycler.linkStartPoint, filterBack);
			if(enableCount1 == 0)
			{
				return;
			}
			int enableCount2 	= enableCount1;
			for(int i=enableCount1 ; i>0 ; --i)
			{
				if(RLRecycler.CheckBackEnableRoomInfos(i, 15))
				{
					enableCount2 		= i;
					break;
				}
			}
			
			// step2
			RLRecycler.CalcStartPoint(RLRecycler.MoveBackLikeStartPoint(enableCount2));
			
			RefreshFriendsInfo();
			
			////////////////////////////////////
			float newScrollValue 		= (enableCount2/10f);
			getScrollValue 				+= newScrollValue;
			usbScroll.scrollValue 		= getScrollValue;
			////////////////////////////////////
		}
		else
		{
			// Goto Next
			int filterNext 				= 0;
			if(getScrollValue>0.9f)
			{
				filterNext 				= 5;
			}
			else if(getScrollValue>0.8f)
			{
				filterNext 				= 4;
			}
			else if(getScrollValue>0.7f)
			{
				filterNext 				= 3;
			}
			
			if(filterNext == 0)
			{
				return;
			}
				
			// step1
			int enableCount1 	= RLRecycler.GetNextEnableCountOnMax(RLRecycler.linkStartPoint, filterNext);
			if(enableCount1 == 0)
			{
				return;
			}
			// step2
			int enableCount2 	= 0;
			bool bFind 			= false;
			for(int i=enableCount1 ; i>0 ; --i)
			{
				if(RLRecycler.CheckNextEnableRoomInfos(i, 15))
				{
					bFind 			= true;
					enableCount2 	= i;
					break;
				}
			}
			if(!bFind)
			{
				return;
			}

			// step3
			RLRecycler.CalcStartPoint(RLRecycler.MoveNextLikeStartPoint(enableCount2));
			
			RefreshFriendsInfo();
			
			////////////////////////////////////
			float newScrollValue 	= (enableCount2/10f);

			// For example, a saved value of 0.95 gives filterNext 5; moving 3 entries sets the bar
			// to 0.95 - 0.3 = 0.65.
			getScrollValue 			-= newScrollValue;
			usbScroll.scrollValue 	= getScrollValue;
			////////////////////////////////////			
		}
	}
    
	/// <summary>
	/// Releases a broken row's avatar texture but keeps the row itself.
	/// </summary>
	public void OnBreakObjectEventHandler(GameObject obj)
	{
		if(!bFocusActive)
		{
			return;
		}
		
		FriendsInfoFriendItem rItem = obj.GetComponent<FriendsInfoFriendItem>();
		if(rItem == null)
		{
			Debug.Log("FriendsCatalogOfFriends:OnBreakObjectEventHandler, #ERROR rItem == null");
			return;
		}
		AvtDownloader.Instance.SetBreakUITexture(rItem.utPhoto);
	}	
	#endregion

	#region -External Call-
	public bool isFocus()
	{
		return bFocusActive;	
	}
	
	// Contents갱신
	public void ResetContents(bool bIncludeList)
	{
		// Destroys all rows from last to first after releasing their textures, zeroes the scroll
		// bar, and empties the recycler.
		FriendsInfoFriendItem[] rays = ugRoot.gameObject.GetComponentsInChildren<FriendsInfoFriendItem>();
		int nCnt = rays.Length;
		for(int i=0 ; i<nCnt ; ++i)
		{
			AvtDownloader.Instance.SetBreakUITexture(rays[nCnt-1-i].utPhoto);
			DestroyImmediate(rays[nCnt-1-i].gameObject);
		}
	
		usbScroll.scrollValue 	= 0f;
		saveScrollValue			= 0f;
		
		RLRecycler.ResetGridObjects();
		RLRecycler.ResetLink();
		
		if(bIncludeList)
		{
			INFOs = new List<stINFO_FRIENDINFO>();
		}
	}
	
	// 서버에서 받은 정보들을 목록에 추가
    public void AddInfos(R_INFO_FRIENDLISTREQ infoList, bool bCreateItem)
	{
		// 친구리스트와 접속여부를 동시에 가져옴
		// 접속 여부를 접속/비접속으로 나누어 동접여부 그룹별로 먼저 넣는다.
		int nCnt = infoList.lFRIENDLIST.Count;
		// Two passes keep online friends (nISCONNECTED 1) ahead of offline ones (0), each group in
		// server order. For example, [A offline, B online, C online] is stored as B, C, A. Entries
		// with any other value are added in neither pass.
		for(int i=0 ; i<nCnt ; ++i)
		{
			stINFO_FRIENDINFO info = infoList.lFRIENDLIST[i];		
			// 접속중
			if(info.stCONNECTINFO.nISCONNECTED == 1)	
			{
				AddInfo(info, bCreateItem);
			}
		}
		for(int i=0 ; i<nCnt ; ++i)
		{
			stINFO_FRIENDINFO info = infoList.lFRIENDLIST[i];		
			// 미 접속중
			if(info.stCONNECTINFO.nISCONNECTED == 0)	
			{
				AddInfo(info, bCreateItem);
			}
		}
	}
	
	// 서버에서 받은 정보를 목록에 추가
    public void AddInfo(stINFO_FRIENDINFO info, bool bCreateItem)
	{
		// Null entries are logged and dropped. Stored entries get a link only when bCreateItem is
		// true.
		if(info == null)
		{
			Debug.Log("FriendsCatalogOfFriends:AddInfos, #ERROR info == null");
			return;
		}		
		
		INFOs.Add(info);	
		
		if(bCreateItem)
		{
			AddOrEditFriendLink(info, true);
		}
	}
		
	// 친구 정보를 리스트에 추가
	public void ReCreateItems()
	{
		// Feeds every stored friend through AddOrEditFriendLink, so an ID that already has a link
		// is edited in place rather than added twice.
		for(int i=0 ; i<INFOs.Count ; ++i)
		{
			stINFO_FRIENDINFO info = INFOs[i];
			AddOrEditFriendLink(info, true);
		}
	}
	
	// 서버정보를 친구탭에서 제거시 사용
    public bool DeleteItem(string szID)
	{
		for(int i=0 ; i<INFOs.Count ; ++i)
		{
			// Removes the first entry with this ID, and touches the rows only with focus.
			if(INFOs[i].stFRIENDPROFILE.szID.Equals(szID))
			{
				stINFO_FRIENDINFO info = INFOs[i];
				INFOs.Remove(info);

				if(bFocusActive)
				{
					DeleteFriendInfo(szID);
				}
				
				return true;
			}
		}

		return false;
	}
	
	// FRIEND TAB ON/OFF
	public void EnableFocus(bool bFocus)
	{
		// Setting the flag before ResetContents means every toggle starts from an empty list.
		// Gaining focus sends PP_FriendListReq and turns wheel scrolling on; losing focus turns it
		// off.
		bFocusActive = bFocus;		
		ResetContents(true);
		
		if(bFocus)
		{
			FriendsSocketProcess.Instance.PP_FriendListReq();
			udpFriends.scrollWheelFactor = 1f;
		}
		else
		{
			udpFriends.scrollWheelFactor = 0f;
			Debug.Log("FriendsCatalogOfFriends, ResetContents...");
		}
	}

	/// <summary>
	/// Places the friend in the shared argValue slot, then opens a yes/no prompt showing the
	/// friend's photo, nickname and sex. The answer arrives in OnAddBlockQA.
	/// </summary>
	public void OnAddBlockProcess(stINFO_FRIENDINFO info)
	{
		PANEL_NetReconnector.Instance.argValue = info;
		PANEL_QA_PHOTO.Instance.MessageYesNo(
			info.stFRIENDPROFILE.szPHOTO,		// 아바타이미지 주소
			info.stFRIENDPROFILE.szNICK,		// 닉네임
			info.stFRIENDPROFILE.nSEX,			// 성별	
			LTEXTUI.get(LTEXTUIIDX.FRIENDS_BLOCK_QA), 
			this.OnAddBlockQA);
		PANEL_QA_PHOTO.Instance.SetInfoMessage(LTEXTUI.get(LTEXTUIIDX.FRIENDS_BLOCK_QA_INFO));
	}

	void OnAddBlockQA(QA_ACK ack)
	{
		if(ack != QA_ACK.YES)
		{
			return;
		}

		// Reads the friend back from the shared slot and clears it before sending the block
		// request.
		stINFO_FRIENDINFO info = (stINFO_FRIENDINFO)PANEL_NetReconnector.Instance.argValue;
		PANEL_NetReconnector.Instance.argValue = null;

		FriendsSocketProcess.Instance.PP_BlockFriend(1, info.stFRIENDPROFILE, info.stTYPE, 0, 0, 0);		
	}


    /// <summary>
    /// Subscribes only while enabled; OnDisable removes the same handler, so a disabled list
    /// receives no icon events.
    /// </summary>
    private void OnEnable()
    {
        webAppInfos.Instance.onDownloadedAppIconImageHandler += this.OnDownloadedAppIconImageHandler;
    }

    private void OnDisable()
    {
        webAppInfos.Instance.onDownloadedAppIconImageHandler -= this.OnDownloadedAppIconImageHandler;
    }

    /// <summary>
    /// Handles the downloaded app icon image event.
    /// </summary>
    private void OnDownloadedAppIconImageHandler(APP_STATE info)
    {
        // Gathers the active friend rows under the grid each time an app icon finishes
        // downloading.
        FriendsInfoFriendItem[] rays = ugRoot.gameObject.GetComponentsInChildren<FriendsInfoFriendItem>();
        int nCnt = rays.Length;
        for (int i = 0; i < nCnt; ++i)
        {
        }
    }
	#endregion
}
