/*
 * Shows the blocked-user list in a scrolling grid that reuses at most 15 row objects for a longer
 * list of entries. Server entries are kept in INFOs. AddOrEditBlockLink wraps each entry in a
 * LinkFriendsInfo held by the FriendsListRecycler, and only links in the visible area get a row.
 * When a drag ends near either end of the scroll bar, ResetDragFinished moves the recycler's start
 * point, RefreshBlockInfo rebinds rows to the newly visible links through ChangeObject, and the
 * scroll value is shifted to match. Rows and avatar textures exist only while the tab has focus,
 * and every EnableFocus call empties the list before anything else.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FriendsCatalogOfBlock : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake to the component that woke last, and other scripts reach this list through it.
	/// </summary>
	public static FriendsCatalogOfBlock Instance;
	
	/// <summary>
	/// Row prefab; each visible entry gets a clone of it under ugRoot through NGUITools.AddChild.
	/// </summary>
	public GameObject pfITEM;
	public UIGrid ugRoot;
	/// <summary>
	/// Start points its onDragFinished at OnBlockListDragFinished, which drives the window shift.
	/// </summary>
	public UIDraggablePanel udpBlock;
	/// <summary>
	/// Read when a drag ends, and written after the window shifts so the visible rows appear to
	/// stay in place.
	/// </summary>
	public UIScrollBar usbScroll;
	
	#region -Private Members-
	/// <summary>
	/// Holds every LinkFriendsInfo and the grid objects by slot index, keeps linkStartPoint, and
	/// raises the delete and break events handled below.
	/// </summary>
	FriendsListRecycler RLRecycler 	= null;
	
	/// <summary>
	/// Full list as received from the server; only its visible part has rows. ResetContents(false)
	/// keeps this list, while ResetContents(true) replaces it.
	/// </summary>
	List<stINFO_BLOCKFRIEND> INFOs 	= null;
	
	/// <summary>
	/// Set by EnableFocus. While it is false, the drag and recycler handlers do nothing and
	/// deletions leave the rows alone.
	/// </summary>
	bool bFocusActive				= false;
	/// <summary>
	/// Copied at drag end because ResetDragFinished runs after a delay and reads the value then.
	/// </summary>
	float saveScrollValue			= 0f;
	#endregion
	
	
	#region -Uniy Event-
	/// <summary>
	/// Creates the recycler and the list here because Start already calls ResetContents on them.
	/// </summary>
	void Awake()
	{
		Instance 		= this;
		RLRecycler 		= new FriendsListRecycler(100); 	// 창갯수*2(위아래인접창)+2(위아래인접창)
		INFOs	 		= new List<stINFO_BLOCKFRIEND>();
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
		udpBlock.onDragFinished = OnBlockListDragFinished;
	}
	#endregion
	
	#region -Main Func-
	/// <summary>
	/// Counts the active row components under the grid; AddBlockItem uses this count as the slot
	/// index of the next row.
	/// </summary>
	int GetCountObject()
	{
		FriendsInfoBlockItem[] rays = ugRoot.gameObject.GetComponentsInChildren<FriendsInfoBlockItem>();
		return rays.Length;
	}
	
	/// <summary>
	/// Starts the avatar load into the row's texture at 74 by 74. The second argument is true only
	/// when the profile has a non-empty photo path, and the profile's sex is passed along.
	/// </summary>
	void AutoMatchItemToObject(LinkFriendsInfo info, FriendsInfoBlockItem rItem)
	{
		AvtDownloader.Instance.reqAvatar(false, (info.blockInfo.stPROFILE.szPHOTO.Length > 0) ? true : false, 
			false, 
			info.blockInfo.stPROFILE.szPHOTO, 
			null, 
			rItem.utPhoto,
			74f, 74f, false, false, info.blockInfo.stPROFILE.nSEX);
	}
	
	void AddBlockItem(LinkFriendsInfo info, bool bReposition)
	{
		////////////////////////////////////////////////////////////////////////////
		// 추가하는 인덱스번호는 UIGrid child의 갯수랑 같음
		////////////////////////////////////////////////////////////////////////////
		int entry = GetCountObject();
		// The grid never holds more than 15 rows. For example, with 3 rows the new one is stored
		// in slot 3, while a 16th row is refused with a log.
		if(entry >= 15)
		{
			Debug.Log("FriendsCatalogOfBlock:AddBlockItem, #ERROR entry="+entry);
			return;
		}
		
		// The new row is linked to info before UpdateBlockLink runs, because that method returns
		// early on a null linkObject.
		GameObject rbold 		= NGUITools.AddChild(ugRoot.gameObject, pfITEM);	
		FriendsInfoBlockItem item 	= rbold.GetComponent<FriendsInfoBlockItem>();
		// 그리드 오브젝트 연결
		RLRecycler.SetGridObject(entry, rbold);
		
		// 링크방 연결
		info.linkObject = rbold;	
		
		// 오브젝트 갱신
		UpdateBlockLink(info);
		
		// 자동 매칭
		AutoMatchItemToObject(info, item);
		
		// 배치정렬
		if(bReposition)
		{
			// Lays out the grid after each add when bReposition is true.
			ugRoot.Reposition();
		}
	}

	/// <summary>
	/// Pushes blockInfo into the linked row once per change. bReadyUpdate works as a one-shot flag
	/// that is cleared before UpdateInfo, so repeated calls without new data leave the row alone. A
	/// null link or a null row is logged and skipped.
	/// </summary>
	void UpdateBlockLink(LinkFriendsInfo LRI)
	{
		if(LRI == null)
		{
			Debug.Log("FriendsCatalogOfBlock:UpdateBlockLink, #ERROR LinkFriendsInfo == null");
			return;
		}
		
		if(LRI.linkObject == null)
		{
			Debug.Log("FriendsCatalogOfBlock:UpdateBlockLink, #ERROR LinkFriendsInfo.linkObject == null");
			return;
		}

		if(!LRI.bReadyUpdate)
		{
			return;
		}
			
		LRI.bReadyUpdate  = false;
		FriendsInfoBlockItem roomItem = LRI.linkObject.GetComponent<FriendsInfoBlockItem>();
		roomItem.UpdateInfo(LRI.blockInfo);
	}

	/// <summary>
	/// Rebinds info to the grid row destObj during a refresh. The destination's current avatar
	/// texture is released first. If info had no row, it is simply linked and loaded. Otherwise its
	/// old row's texture is also released when the recycler still maps that row to info. Both paths
	/// set bReadyUpdate again so that UpdateBlockLink actually rewrites the row.
	/// </summary>
	void ChangeObject(GameObject destObj, LinkFriendsInfo info)
	{
		if(destObj == null || info == null)
		{
			Debug.Log("FriendsCatalogOfBlock:ChangeObject, #ERROR destObj == null || info == null");
			return;
		}	
		
		FriendsInfoBlockItem roomItem = destObj.GetComponent<FriendsInfoBlockItem>();
		AvtDownloader.Instance.SetBreakUITexture(roomItem.utPhoto);
		if(info.linkObject == null)
		{
			// 다운로드 허용
			info.bReadyUpdate = true;	
			info.linkObject = destObj;	
			UpdateBlockLink(info);		
			// 자동 매칭	
			AutoMatchItemToObject(info, roomItem);			
			return;
		}
		
		FriendsInfoBlockItem tmpRoomItem = info.linkObject.GetComponent<FriendsInfoBlockItem>();
		// The row this entry used before is also released, because the entry is about to move to
		// destObj, unless an entry before it has already taken that row in this refresh.
		if (RLRecycler.FindLink(info.linkObject) == info)
			AvtDownloader.Instance.SetBreakUITexture(tmpRoomItem.utPhoto);
		
		// 신청 허용
		info.bReadyUpdate = true;	
		info.linkObject = destObj;		
		UpdateBlockLink(info);
		// 자동 매칭	
		AutoMatchItemToObject(info, roomItem);
	}
	
	/// <summary>
	/// Wraps one server entry in a link taken from the recycler's free pool and appends it. The
	/// link gets a row only if isShowArea places it in the visible window. The first visible link
	/// added while linkStartPoint is -1 becomes the start point.
	/// </summary>
	void AddOrEditBlockLink(stINFO_BLOCKFRIEND blockInfo, bool bReposition)
	{
		////////////////////////////////////////////////////////////////////////////
		LinkFriendsInfo LRI = null;

		if(LRI == null)
		{
			LinkFriendsInfo newBlock = RLRecycler.nextFree;
			newBlock.blockInfo 		= blockInfo;
			newBlock.bEnable 		= true;
			
			// AddLink returns the link's position in the recycler list, which may become the start
			// point below.
			int index = RLRecycler.AddLink(newBlock);
			newBlock.bShow = RLRecycler.isShowArea(newBlock);
			
			if(newBlock.bShow)
			{
				if(RLRecycler.linkStartPoint == -1)
				{
					RLRecycler.linkStartPoint = index;	
				}
			}
			
			// 갱신 허용
			newBlock.bReadyUpdate 	= true;		
			
			// bReadyUpdate is already true at this point, so the UpdateBlockLink call inside
			// AddBlockItem fills the new row. Hidden links keep the flag set until a refresh binds
			// them.
			if(newBlock.bShow)
			{
				AddBlockItem(newBlock, bReposition);	
			}
		}
		else
		{
			LRI.blockInfo = blockInfo;
			
			// 갱신 허용
			LRI.bReadyUpdate = true;
			
			if(LRI.bEnable && LRI.bShow)
			{
				UpdateBlockLink(LRI);
			}
		}
		////////////////////////////////////////////////////////////////////////////
	}
	
	/// <summary>
	/// Removes one link by its two indices, then rebinds the visible rows. The order matters: the
	/// link at the new start point is looked up before the deletion, because deleting shifts later
	/// indices, and its index is read again afterwards.
	/// </summary>
	void DeleteBlockInfo(int hIdx, int lIdx)
	{
		LinkFriendsInfo roomInfo1 = RLRecycler.FindBlockLink(hIdx, lIdx);
		if(roomInfo1 == null)
		{
			Debug.Log("FriendsCatalogOfBlock:DeleteBlockInfo, #ERROR not found, hIdx=" + hIdx + ", lIdx=" + lIdx);
			return;
		}

		// Read before deletion, because rows are rebuilt only if the removed link was on screen.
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
		RLRecycler.DelBlockLink(hIdx, lIdx);
		
		// step4
		if(roomInfo2 != null)
		{
			// Finds the same link again after the shift. For example, a start link at index 7 is
			// reported at 6 once an earlier link is gone.
			RLRecycler.linkStartPoint = RLRecycler.GetIndexOfLink(roomInfo2);
		}
		
		// step5
		if(bShow)
		{
			RLRecycler.CalcStartPoint(RLRecycler.linkStartPoint);
			RefreshBlockInfo();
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

	void RefreshBlockInfo()
	{
		// Rebinds every visible slot to the link the recycler now shows there. A start point of -1
		// means nothing is shown; if no links are left at all, the whole list is reset, INFOs
		// included.
		int pt = RLRecycler.linkStartPoint;	
		////////////////////////////////////////////////////////////////
		if(pt == -1)
		{
			// 전체 초기화
			if(RLRecycler.GetEntryLink()==0)
			{
				ResetContents(true);
			}
			Debug.Log("FriendsCatalogOfBlock:RefreshBlockInfo, #ERROR RLRecycler.linkStartPoint == -1");
			return;	
		}
			
		int showEntry 										= RLRecycler.GetShowEntryLink();
		int objctEntry 										= RLRecycler.GetEntryGridObjects();
		int grEntry 										= 0;
		// When fewer links are visible than rows exist, AutoRefreshGridObjects lets the recycler
		// adjust its rows and returns a count that later triggers a grid layout. More visible
		// links than rows cannot be served, so the refresh stops.
		if (showEntry != objctEntry)
		{
			if (showEntry < objctEntry)
			{
				grEntry 									= RLRecycler.AutoRefreshGridObjects();
			}
			else if (showEntry > objctEntry)
			{
				Debug.Log("FriendsCatalogOfBlock:RefreshBlockInfo, #ERROR showEntry="+showEntry+", objectEntry="+objctEntry);
				return;
			}
		}

		// Slot idx of the view pairs with grid object idx. Only pairs whose link points elsewhere
		// are rebound, so unchanged rows keep their data and texture.
		for(int idx=0 ; idx<showEntry ; ++idx)
		{
			LinkFriendsInfo roomInfo 						= RLRecycler.GetRoomInfoOfShowIndex(idx);
			GameObject gridObject 							= RLRecycler.GetGridObject(idx);
			if(roomInfo.linkObject!=gridObject)
			{
				if(gridObject==null)
				{
					Debug.Log("FriendsCatalogOfBlock:RefreshBlockInfo, #ERROR gridObject == null");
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
		// Recycler events are ignored without focus, because EnableFocus has already destroyed the
		// rows by then.
		if(!bFocusActive)
		{
			return;
		}
		
		FriendsInfoBlockItem rItem 							= obj.GetComponent<FriendsInfoBlockItem>();
		if(rItem == null)
		{
			Debug.Log("FriendsCatalogOfBlock:OnDeleteObjectEventHandler, #ERROR rItem == null");
			return;
		}
		AvtDownloader.Instance.SetBreakUITexture(rItem.utPhoto);
		// DestroyImmediate removes the row at once, so a later GetComponentsInChildren count no
		// longer sees it.
		DestroyImmediate(rItem.gameObject);
	}
	
	public void OnBlockListDragFinished()
	{
		if(!bFocusActive)
		{
			return;
		}
		
		// Only a full window of 15 rows can shift, so shorter lists return here.
		int grEntry = RLRecycler.GetEntryGridObjects();
		if(grEntry < 15)
		{
			return;
		}				
			
		// The value is saved now and handled after a 0.001 second delay, with AniTickMgr calling
		// ResetDragFinished by name.
		saveScrollValue = usbScroll.scrollValue;
		
		// 타임 지연 처리(드레그 이벤트 직후처리.)
		AniTickMgr.Instance.UTIL_TimeCallBack(this.gameObject, "ResetDragFinished", 0, 0.001f);
	}
	
    /// <summary>
    /// Shifts the visible window when a drag ended near an end of the scroll bar. Below 0.3 the
    /// window moves back by up to 3, 4 or 5 entries, and above 0.7 it moves forward the same way.
    /// Between 0.3 and 0.7 nothing happens. After a move, the scroll value is pushed one tenth per
    /// entry in the other direction so the content appears to stay put.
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
			
			RefreshBlockInfo();
			
			////////////////////////////////////
			float newScrollValue 	= (enableCount2/10f);
			getScrollValue 			+= newScrollValue;
			usbScroll.scrollValue 	= getScrollValue;
			////////////////////////////////////
		}
		else
		{
			// Goto Next
			int filterNext 			= 0;
			if(getScrollValue>0.9f)
			{
				filterNext 			= 5;
			}
			else if(getScrollValue>0.8f)
			{
				filterNext 			= 4;
			}
			else if(getScrollValue>0.7f)
			{
				filterNext 			= 3;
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
			
			RefreshBlockInfo();
			
			////////////////////////////////////
			float newScrollValue 	= (enableCount2/10f);

			// For example, a saved value of 0.85 gives filterNext 4; moving 2 entries sets the bar
			// to 0.85 - 0.2 = 0.65.
			getScrollValue 			-= newScrollValue;
			usbScroll.scrollValue 	= getScrollValue;
			////////////////////////////////////			
		}
	}
    
	/// <summary>
	/// Releases the row's avatar texture when the recycler reports the row as broken, but does not
	/// destroy the row.
	/// </summary>
	public void OnBreakObjectEventHandler(GameObject obj)
	{
		if(!bFocusActive)
		{
			return;
		}
		
		FriendsInfoBlockItem rItem = obj.GetComponent<FriendsInfoBlockItem>();
		if(rItem == null)
		{
			Debug.Log("FriendsCatalogOfBlock:OnBreakObjectEventHandler, #ERROR rItem == null");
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
		// Destroys every row from last to first, releasing each avatar texture first. It then
		// zeroes the scroll bar and empties the recycler's grid and links.
		FriendsInfoBlockItem[] rays = ugRoot.gameObject.GetComponentsInChildren<FriendsInfoBlockItem>();
		int nCnt = rays.Length;
		for(int i=0 ; i<nCnt ; ++i)
		{
			AvtDownloader.Instance.SetBreakUITexture(rays[nCnt-1-i].utPhoto);
			DestroyImmediate(rays[nCnt-1-i].gameObject);
		}
	
		usbScroll.scrollValue 			= 0f;
		saveScrollValue 				= 0f;
		
		RLRecycler.ResetGridObjects();
		RLRecycler.ResetLink();
		
		if(bIncludeList)
		{
			INFOs 						= new List<stINFO_BLOCKFRIEND>();
		}
	}
	
	// 서버에서 받은 정보를 목록에 추가
    public void AddInfo(stINFO_BLOCKFRIEND info, bool bCreateItem)
	{
		// A null entry is logged and dropped. Each stored entry gets a link only when bCreateItem
		// is true, so entries can be stored now and built later by ReCreateItems.
		if(info == null)
		{
			Debug.Log("FriendsCatalogOfBlock:AddInfo, #ERROR info == null");
			return;
		}
		
		INFOs.Add(info);
		
		if(bCreateItem)
		{
			AddOrEditBlockLink(info, true);
		}
	}
	
	// 서버에서 받은 정보들을 목록에 추가
	public void AddInfos(R_INFO_BLOCKLISTREQ infoList, bool bCreateItem)
	{
		int nCnt = infoList.lBLOCKLIST.Count;
		for(int i=0 ; i<nCnt ; ++i)
		{
			stINFO_BLOCKFRIEND info = infoList.lBLOCKLIST[i];
			AddInfo(info, bCreateItem);
		}
	}
	
	// 차단된 정보를 리스트에 추가
	public void ReCreateItems()
	{
		// Clears the recycler's grid and links, then rebuilds links from INFOs in their stored
		// order.
		RLRecycler.ResetGridObjects();
		RLRecycler.ResetLink();
		
		Debug.Log("FriendsCatalogOfBlock:ReCreateItems, entry = " + INFOs.Count);
		for(int i=0 ; i<INFOs.Count ; ++i)
		{
			stINFO_BLOCKFRIEND info = INFOs[i];
			AddOrEditBlockLink(info, true);
		}
	}
	
	public bool DeleteItem(int nHIdx, int nLIdx)
	{
		// Removes only the first entry that matches both indices. The rows are touched only with
		// focus, since an unfocused tab has none.
		for(int i=0 ; i<INFOs.Count ; ++i)
		{
			if(INFOs[i].nHIDX == nHIdx && INFOs[i].nLIDX == nLIdx)
			{
				stINFO_BLOCKFRIEND info = INFOs[i];
				INFOs.Remove(info);

				if(bFocusActive)
				{
					DeleteBlockInfo(nHIdx, nLIdx);
				}
				
				return true;
			}
		}
		
		return false;
	}
	
	// 서버정보를 차단탭에서 제거시 사용
    public bool DeleteItem(string szID)
	{
		for(int i=0 ; i<INFOs.Count ; ++i)
		{
			// Matches by profile ID with Equals, removes the first match, and updates the rows
			// only with focus.
			if(INFOs[i].stPROFILE.szID.Equals(szID))
			{
				stINFO_BLOCKFRIEND info = INFOs[i];
				INFOs.Remove(info);

				if(bFocusActive)
				{
					DeleteBlockInfo(info.nHIDX, info.nLIDX);
					Debug.Log("DeleteItem, info.nLIDX = " + info.nLIDX);
				}
				
				return true;
			}
		}

		return false;
	}
	
	// BLOCK TAB ON/OFF
	public void EnableFocus(bool bFocus)
	{
		// The flag is set before ResetContents, so focus always starts from an empty list. Gaining
		// focus sends PP_BlockListReq and enables wheel scrolling; losing focus sets the wheel
		// factor to 0.
		bFocusActive = bFocus;		
		ResetContents(true);
		
		if(bFocus)
		{			
			FriendsSocketProcess.Instance.PP_BlockListReq();
			udpBlock.scrollWheelFactor = 1f;
		}
		else
		{
			udpBlock.scrollWheelFactor = 0f;
			Debug.Log("FriendsCatalogOfBlock, ResetContents...");
		}
	}
	
	public int GetBlockListCount()
	{
		return INFOs.Count;
	}
	#endregion
}
