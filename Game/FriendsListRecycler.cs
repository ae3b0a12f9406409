/*
 * Keeps a pool of LinkFriendsInfo records, an ordered link list of the records in use, and 15 grid
 * GameObject slots. It tracks a visible window of at most 15 enabled links that begins at
 * linkStartPoint. Records come from the pool through nextFree and join the list with AddLink. They
 * are found by friend ID, message or block index pair, or GameObject, and go back to the pool
 * through the Del methods or ResetLink. The start point moves by counts of enabled links.
 * CalcStartPoint then shows the window's enabled links and detaches the shown links outside it.
 * AutoRefreshGridObjects drops grid objects that no link holds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class FriendsListRecycler
{
	/// <summary>
	/// Used both as the length of GridObjects and as the cap on enabled links counted into the
	/// visible window.
	/// </summary>
	const int   MAX_OBJECTS = 15;							// 화면에 보여질 오브젝트는 최대 15로 지정   

	/// <summary>
	/// Raised after every pool take or free, with the number of free records (active == -1) and the
	/// pool size.
	/// </summary>
	public delegate void    ListRecyclerChangedEventHandler(int available, int total);
	public event            ListRecyclerChangedEventHandler onListRecyclerChanged;
	/// <summary>
	/// Raised only by EventAllLinkStepForSort, once per link in list order, with 1 as the first
	/// argument.
	/// </summary>
	public delegate void    AllLinkStepEventHandler(int nID, LinkFriendsInfo info);
	public event            AllLinkStepEventHandler onAllLinkStepEvent;
	/// <summary>
	/// Raised by AutoRefreshGridObjects for each grid object removed because no link refers to it.
	/// </summary>
	public delegate void    OnDeleteObjectEventHandler(GameObject obj);
	public event			OnDeleteObjectEventHandler onDeleteObjectEventHandler;
	/// <summary>
	/// Raised by CalcStartPoint for each shown link that falls outside the window, before its
	/// linkObject is cleared.
	/// </summary>
	public delegate void	OnBreakObjectEventHandler(GameObject obj);
	public event			OnBreakObjectEventHandler onBreakObjectEventHandler;

	public int	nSerial;
	/// <summary>
	/// Index in linkList of the first link of the visible window; -1 means no window is set, and
	/// several queries then return early.
	/// </summary>
	public int	linkStartPoint;

	/// <summary>
	/// Pool of every record ever handed out; a record whose active is -1 counts as free.
	/// </summary>
	private List<LinkFriendsInfo>   objectList;
    /// <summary>
    /// Links in display order; every window and find method scans this list, and ResetLink replaces
    /// it with a new list rather than clearing it.
    /// </summary>
    private List<LinkFriendsInfo>   linkList;
	/// <summary>
	/// Occupied slots are kept packed from index 0 by DeleteGridObject, which GetEntryGridObjects
	/// and AutoRefreshGridObjects rely on when they stop at the first null.
	/// </summary>
	private GameObject[] GridObjects;					// LobbyController의 GridFriend-List에 연결된 친구 배열

    /// <summary>
    /// 전부 할당해 놓고 돌려쓰는 객체
    /// </summary>
    public FriendsListRecycler(int totalObjectsAtStart)
    {
        objectList = new List<LinkFriendsInfo>(totalObjectsAtStart);

        // make list of empty LinkFriendsInfo
        for (var i = 0; i < totalObjectsAtStart; i++)
        {
            var linkFriendsInfo = new LinkFriendsInfo();
            objectList.Add(linkFriendsInfo);
        }

        // linkList is still null here, so ResetLink only creates the empty list and sets
        // linkStartPoint to -1; it must run before any method locks linkList.
        ResetLink();

		GridObjects = new GameObject[MAX_OBJECTS];
		ResetGridObjects();
    }

    private void fireRecycledEvent()
    {
        if (onListRecyclerChanged != null)
        {
            var unused = objectList.Where(item => item.active == -1);
            onListRecyclerChanged(unused.Count(), objectList.Count);
        }
    }

    /// <summary>
    /// Reading this property has side effects: it marks a free record active = 0, grows the pool
    /// when none is free, and fires the change event, so each read takes another record.
    /// </summary>
    public LinkFriendsInfo nextFree
    {
        get
        {
            var linkFriendsInfo = objectList.Where(item => item.active == -1).FirstOrDefault();

            if (linkFriendsInfo == null)
            {
                linkFriendsInfo = new LinkFriendsInfo();
                objectList.Add(linkFriendsInfo);
            }

            linkFriendsInfo.active = 0;
            fireRecycledEvent();
            return linkFriendsInfo;
        }
    }

    public void freeObject(LinkFriendsInfo objectToFree)
    {
        if (objectToFree == null)
            return;

        // The event fires after Reset so listeners see the count with this record back in the
        // pool; a null argument returns without firing.
        objectToFree.Reset();
        fireRecycledEvent();
    }

	public void ResetGridObjects()
	{
		for (int nId=0; nId<MAX_OBJECTS; nId++)
			GridObjects[nId] = null;
	}
	
	public void SetGridObject(int index, GameObject obj)
	{
		if (index < 0 || index >= MAX_OBJECTS)
		{
			Debug.Log("FriendsListRecycler:SetGridObject, #ERROR index=" + index);
			return;
		}
		
		GridObjects[index] = obj;
	}
	
	public GameObject GetGridObject(int index)
	{
		if (index < 0 || index >= MAX_OBJECTS)
		{
			Debug.Log("FriendsListRecycler:GetGridObject, #ERROR index=" + index);
			return null;
		}

		return GridObjects[index];
	}
	
	/// <summary>
	/// Removes the first slot holding obj by shifting later slots left and nulling the last, e.g.
	/// [A,B,C,null] minus B gives [A,C,null,null]; if obj is absent nothing changes.
	/// </summary>
	public void DeleteGridObject(GameObject obj)
	{
		for (int nId=0; nId<MAX_OBJECTS; nId++)
		{
			if (GridObjects[nId] == obj)
			{
				for (int i=nId+1; i<MAX_OBJECTS; i++)
					GridObjects[i-1] = GridObjects[i];
				GridObjects[MAX_OBJECTS-1] = null;
				return;
			}
		}
	}
	
	public int GetEntryGridObjects()
	{
		// Counts leading occupied slots only; a gap left by SetGridObject hides every slot after
		// it.
		int nResult = 0;
		for (int nId=0; nId<MAX_OBJECTS; nId++)
		{
			if (GridObjects[nId] != null)
				nResult++;
			else
				break;
		}
		return nResult;
	}
	
	////////////////////////////// List ///////////////////////////////////
	
	public int AutoRefreshGridObjects()
	{
		int n = 0;
		// Objects are collected first and removed afterwards, because DeleteGridObject shifts
		// slots and removing during the scan would skip the object after each removal.
		List<GameObject> delList = new List<GameObject>();
		for (int i=0; i<MAX_OBJECTS; i++)
		{
			GameObject obj = GridObjects[i];
			if (obj == null)
				break;
			bool bFind = false;
			lock (linkList)
			{
				for (int k=0; k<linkList.Count; k++)
				{
					if (linkList[k].linkObject == obj)
					{
						bFind = true;
						break;
					}
				}
			}
			
			if (bFind == false)
			{
				delList.Add(obj);
				n++;
			}
		}

		if (n > 0)
		{
			for (int i=0; i<delList.Count; i++)
			{
				// Each object leaves the grid before the delete event reports it; the return value
				// is the number removed.
				DeleteGridObject(delList[i]);
				if (onDeleteObjectEventHandler != null)
					onDeleteObjectEventHandler(delList[i]);
			}
		}

		return n;
	}
	
	public void ResetLink()
	{
		if (linkList != null)
        {
			// Every current link goes back to the pool before the list is replaced, so pool counts
			// stay in step with the list.
			lock (linkList)
			{
            	for (int i=0; i<linkList.Count; i++)
				{
					LinkFriendsInfo linkFriendsInfo = linkList[i];
					freeObject(linkFriendsInfo);
            	}
			}
        }
		linkList = new List<LinkFriendsInfo>();
		linkStartPoint = -1;
	}
	
	/// <summary>
	/// Returns the new link's position; a null argument is ignored and also returns 0, the same
	/// value a first real link gets.
	/// </summary>
	public int AddLink(LinkFriendsInfo srd)
	{
		if (srd == null)
			return 0;
		
		lock (linkList)
		{
			linkList.Add(srd);
		}

		return linkList.Count-1;
	}

    /// <summary>
    /// Only the first link with this ID is removed, and it is then returned to the pool;
    /// DelMessageLink and DelBlockLink follow the same order using their index pairs.
    /// </summary>
    public void DelFriendLink(string szID)
    {
        var info = FindFriendLink(szID);
		if (info != null)
		{
			lock (linkList)
			{
				linkList.Remove(info);
			}
        	freeObject(info);
		}
    }

	public void DelMessageLink(int hix, int lix)
	{
		var info = FindMessageLink(hix, lix);
		if (info != null)
		{
			lock (linkList)
			{
				linkList.Remove(info);
			}
			freeObject(info);
		}
	}
	public void DelBlockLink(int hix, int lix)
	{
		var info = FindBlockLink(hix, lix);
		if (info != null)
		{
			lock (linkList)
			{
				linkList.Remove(info);
			}
			freeObject(info);
		}
	}
	
	/// <summary>
	/// Each Find method returns the first match and stores its list position in tempFindIndex; no
	/// match gives null.
	/// </summary>
	public LinkFriendsInfo FindFriendLink(string szID)
    {
		lock (linkList)
		{
       		for (var i = 0; i < linkList.Count; i++)
        	{
				LinkFriendsInfo link = linkList[i];
            	if (link.friendInfo.stFRIENDPROFILE.szID.Equals(szID))
            	{
                	link.tempFindIndex = i;
                	return link;
            	}
        	}
		}
        return null;
    }

	public LinkFriendsInfo FindMessageLink(int hIdx, int lIdx)
	{
		lock (linkList)
		{
			for (var i = 0; i < linkList.Count; i++)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.messageInfo.nHMSGIDX == hIdx && link.messageInfo.nLMSGIDX == lIdx)
				{
					link.tempFindIndex = i;
					return link;
				}
			}
		}
		return null;
	}
	public LinkFriendsInfo FindBlockLink(int hIdx, int lIdx)
	{
		lock (linkList)
		{
			for (var i = 0; i < linkList.Count; i++)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.blockInfo.nHIDX == hIdx && link.blockInfo.nLIDX == lIdx)
				{
					link.tempFindIndex = i;
					return link;
				}
			}
		}
		return null;
	}
	
    public LinkFriendsInfo FindLink(GameObject obj)
    {
		lock (linkList)
		{
       		for (var i = 0; i < linkList.Count; i++)
        	{
				LinkFriendsInfo link = linkList[i];
            	if (link.linkObject == obj)
            	{
                	link.tempFindIndex = i;
                	return link;
            	}
        	}
		}
        return null;
    }
	
	public int GetEntryLink()
	{
		// Read without taking the lock, unlike most other methods.
		return linkList.Count;
	}

	/// <summary>
	/// Counts links that are both enabled and shown, across the whole list rather than just the
	/// window.
	/// </summary>
	public int GetShowEntryLink()
	{
		int nCnt = 0;
		lock (linkList)
		{
       		for (var i = 0; i < linkList.Count; i++)
       		{
				if (linkList[i].bEnable == true && linkList[i].bShow == true)
					nCnt++;
			}
		}
		return nCnt;
	}

	/// <summary>
	/// An index at or past Count logs and returns null.
	/// </summary>
	public LinkFriendsInfo GetLinkInfoOfIndex(int index)
	{
		if (index < linkList.Count)
			return linkList[index];

		Debug.Log("FriendsListRecycler:GetLinkInfoOfIndex, #ERROR index=" + index);
		return null;
	}

	public int GetIndexOfLink(LinkFriendsInfo info)
	{
		if (info == null)
		{
			Debug.Log("FriendsListRecycler:GetIndexOfLink, #ERROR info == null");
			return -1;
		}
		lock (linkList)
		{
			for (int i = 0; i < linkList.Count; i++)
				if (linkList[i] == info)
					return i;
		}
		return -1;
	}

    /// <summary>
    /// Sets each link's tempFindIndex to its position and passes it to the handler while the lock
    /// is held; if no handler call sets linkStartPoint, it falls back to 0.
    /// </summary>
    public void EventAllLinkStepForSort()
    {
		lock (linkList)
		{
			linkStartPoint = -1;
	        for (var i = 0; i < linkList.Count; i++)
	        {
	            linkList[i].tempFindIndex = i;
	            onAllLinkStepEvent(1, linkList[i]);
	        }
			if (linkStartPoint == -1)
				linkStartPoint = 0;
		}
    }

	/// <summary>
	/// Gives the window slot of info as the number of shown links from linkStartPoint before it;
	/// e.g. with start 2 and links 2, 3 and 4 shown, shown and hidden, info at 5 gets 2. Null info
	/// or an unset start gives 0.
	/// </summary>
	public int GetShowIndex(LinkFriendsInfo info)
	{
		if (info == null)
			return 0;
		int index = 0;
		if (linkStartPoint == -1)
			return 0;
		lock (linkList)
		{
			for (var i = linkStartPoint; i < linkList.Count; i++)
			{
				if (linkList[i] == info)
					break;
				if (linkList[i].bShow == true)
					index++;
			}
		}
		if (index < 0 || index >= MAX_OBJECTS)
			Debug.Log("FriendsListRecycler:GetShowIndex, #ERROR index=" + index);
		return index;
	}
	
	/// <summary>
	/// Reverses GetShowIndex: returns the index-th shown link counting from linkStartPoint, or null
	/// if there are too few.
	/// </summary>
	public LinkFriendsInfo GetRoomInfoOfShowIndex(int index)
	{
		if (linkStartPoint == -1)
			return null;
		
		int idx = 0;
		lock (linkList)
		{
			for (var i = linkStartPoint; i < linkList.Count; i++)
			{
				if (linkList[i].bShow == true)
				{
					if (idx == index)
						return linkList[i];
					idx++;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// True when info is enabled and fewer than 15 enabled links lie between linkStartPoint and it;
	/// links before the start give false, and an unset start gives true for any enabled link.
	/// </summary>
	public bool isShowArea(LinkFriendsInfo info)
	{
		int spoint = linkStartPoint;
		if (info.bEnable == false)
			return false;
		
		if (spoint < 0)
			return true;
		
		lock (linkList)
		{
			int nCnt = 0;
        	for (var i = spoint; i < linkList.Count; i++)
        	{
				if (linkList[i] == info)
				{
					return true;
				}
				if (linkList[i].bEnable == true)
				{
					nCnt++;
					if (nCnt >= MAX_OBJECTS)
						break;
				}
			}
		}

		return false;
	}
	
	/// <summary>
	/// When info is the current start link, the start moves to the next enabled link, else to the
	/// previous one, else to -1; the new start is returned.
	/// </summary>
	public int AutoRepositionStartPoint(LinkFriendsInfo info)
	{
		if (linkStartPoint != -1 && isStartPoint(info) == true)
		{
			int cur = linkStartPoint;
			linkStartPoint = GetNextEnableIndex(cur);
			if (linkStartPoint == -1)
				linkStartPoint = GetBackEnableIndex(cur);
		}
		return linkStartPoint;
	}

	/// <summary>
	/// Puts the start on the first enabled link, or -1 when none is enabled.
	/// </summary>
	public int ResetFindStartPoint()
	{
		linkStartPoint = -1;
		lock (linkList)
		{
        	for (var i = 0; i < linkList.Count; i++)
        	{
				if (linkList[i].bEnable == true)
				{
					linkStartPoint = i;
					break;
				}
			}
		}
		return linkStartPoint;
	}

	/// <summary>
	/// True when no enabled link precedes the start, which includes a start of 0 or -1.
	/// </summary>
	public bool isFirstStartPoint()
	{
		if (GetBackEnableIndex(linkStartPoint) == -1)
			return true;
		return false;
	}
	
	public bool isStartPoint(LinkFriendsInfo info)
	{
		if (linkStartPoint >= 0 && linkList[linkStartPoint] == info)
			return true;
		return false;
	}

	public bool isShowFriend(string szID)
	{
		LinkFriendsInfo info = FindFriendLink(szID);
		if (info != null && info.bEnable)
		{
			return info.bShow;
		}
		return false;
	}
	
	/// <summary>
	/// Counts enabled links after cur, stopping at maxCount; e.g. cur 3 with enabled links at 5, 6
	/// and 9 and maxCount 2 gives 2. GetBackEnableCountOnMax counts the same way toward index 0.
	/// </summary>
	public int GetNextEnableCountOnMax(int cur, int maxCount)
	{
		int nMove = 0;
		if (cur < linkList.Count-1)
		{
			lock (linkList)
			{
				for (int i=cur+1; i<linkList.Count; i++)
				{
			        LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						nMove++;
						if (nMove >= maxCount)
							break;
					}
				}
			}
		}
		return nMove;
	}
	public int GetBackEnableCountOnMax(int cur, int maxCount)
	{
		int nMove = 0;
		if (cur > 0)
		{
			lock (linkList)
			{
				for (int i=cur-1; i>=0; i--)
				{
					LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						nMove++;
						if (nMove >= maxCount)
							break;
					}
				}
			}
		}
		return nMove;
	}

	/// <summary>
	/// Moves the start forward onto the count-th enabled link after it; if fewer exist it stays
	/// put, e.g. start 0 with enabled links at 2 and 4 moves to 4 for count 2 but stays at 0 for
	/// count 3.
	/// </summary>
	public int MoveNextLikeStartPoint(int count)
	{
		if (linkStartPoint == -1)
		{
			Debug.Log("FriendsListRecycler:MoveNextLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}
		if (linkStartPoint < linkList.Count-1 && count > 0)
		{
			lock (linkList)
			{
				for (int i=linkStartPoint+1; i<linkList.Count; i++)
				{
			        LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						count--;
						if (count <= 0)
						{
							linkStartPoint = i;
							break;
						}
					}
				}
			}
		}
		return linkStartPoint;
	}
	
	/// <summary>
	/// Mirror of MoveNextLikeStartPoint toward index 0; the start again stays put when fewer than
	/// count enabled links precede it.
	/// </summary>
	public int MoveBackLikeStartPoint(int count)
	{
		if (linkStartPoint == -1)
		{
			Debug.Log("FriendsListRecycler:MoveBackLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}
		if (linkStartPoint > 0 && count > 0)
		{
			lock (linkList)
			{
				for (int i=linkStartPoint-1; i>=0; i--)
				{
			        LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						count--;
						if (count <= 0)
						{
							linkStartPoint = i;
							break;
						}
					}
				}
			}
		}
		return linkStartPoint;
	}
	
	/// <summary>
	/// True only if moving forward by moveCount enabled links is possible and at least maxCount
	/// enabled links, the landing one included, run from there to the list end; the start itself is
	/// not changed.
	/// </summary>
	public bool CheckNextEnableRoomInfos(int moveCount, int maxCount)
	{
		int checkPoint = linkStartPoint;
		if (checkPoint == -1)
		{
			Debug.Log("FriendsListRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}
		if (checkPoint < linkList.Count-1 && moveCount > 0)
		{
			lock (linkList)
			{
				for (int i=checkPoint+1; i<linkList.Count; i++)
				{
					LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						moveCount--;
						if (moveCount <= 0)
						{
							checkPoint = i;
							int nCnt = 0;
							for (int k=checkPoint; k<linkList.Count; k++)
							{
								if (linkList[k].bEnable == true)
								{
									nCnt++;
									if (nCnt >= maxCount)
										return true;
								}
							}
							break;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Steps back by moveCount enabled links, then still counts enabled links forward from the
	/// landing point to the list end against maxCount.
	/// </summary>
	public bool CheckBackEnableRoomInfos(int moveCount, int maxCount)
	{
		int checkPoint = linkStartPoint;
		if (checkPoint == -1)
		{
			Debug.Log("FriendsListRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}
		if (checkPoint > 0 && moveCount > 0)
		{
			lock (linkList)
			{
				for (int i=checkPoint-1; i>=0; i--)
				{
			        LinkFriendsInfo link = linkList[i];
					if (link.bEnable == true)
					{
						moveCount--;
						if (moveCount <= 0)
						{
							checkPoint = i;
							int nCnt = 0;
							for (int k=checkPoint; k<linkList.Count; k++)
							{
								if (linkList[k].bEnable == true)
								{
									nCnt++;
									if (nCnt >= maxCount)
										return true;
								}
							}
							break;
						}
					}
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Nearest enabled index after cur, or -1; unlike the public scans it takes no lock.
	/// </summary>
	private int GetNextEnableIndex(int cur)
	{
		int index = -1;
		if (cur < linkList.Count-1)
		{
			for (int i=cur+1; i<linkList.Count; i++)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}

	private int GetBackEnableIndex(int cur)
	{
		int index = -1;
		if (cur > 0)
		{
			for (int i=cur-1; i>=0; i--)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}
	
	/// <summary>
	/// The Show and Hide helpers add bShow true or false to the enabled test; each returns -1 when
	/// nothing matches.
	/// </summary>
	private int GetNextShowIndex(int cur)
	{
		int index = -1;
		if (cur < linkList.Count-1)
		{
			for (int i=cur+1; i<linkList.Count; i++)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable && link.bShow)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}

	private int GetBackShowIndex(int cur)
	{
		int index = -1;
		if (cur > 0)
		{
			for (int i=cur-1; i>=0; i--)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable && link.bShow)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}

	private int GetNextHideIndex(int cur)
	{
		int index = -1;
		if (cur < linkList.Count-1)
		{
			for (int i=cur+1; i<linkList.Count; i++)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable && link.bShow == false)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}
	
	private int GetBackHideIndex(int cur)
	{
		int index = -1;
		if (cur > 0)
		{
			for (int i=cur-1; i>=0; i--)
			{
				LinkFriendsInfo link = linkList[i];
				if (link.bEnable && link.bShow == false)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}
	
	/// <summary>
	/// Applies a window starting at startPoint in three passes: shown links before it are detached,
	/// up to 15 enabled links from it are marked shown, and shown links past those are detached.
	/// </summary>
	public void CalcStartPoint(int startPoint)
	{
		if (linkList == null)
			return;
		if (linkList.Count == 0)
			return;
		if (startPoint == -1)
			return;
		
		// 앞부분 처리
		lock (linkList)
		{
			for (int i=0; i<startPoint; i++)
			{
				// Only links already shown raise the break event, so hidden links are left
				// untouched.
				if (linkList[i].bShow == true)
				{
					linkList[i].bShow = false;
					if (onBreakObjectEventHandler != null)
						onBreakObjectEventHandler(linkList[i].linkObject);
					linkList[i].linkObject = null;
				}
			}
		}
		
		// 새편집시작점위치(startPoint) 뒷부분 처리
		int i2 = 0;
		int nCnt = 0;
		lock (linkList)
		{
			for (int i=startPoint; i<linkList.Count; i++)
			{
				i2 = i;
				if (linkList[i].bEnable == true)
				{
					// bReadyUpdate is set on every link in the window, including ones already
					// shown; disabled links in range keep their bShow value.
					linkList[i].bShow = true;
					linkList[i].bReadyUpdate = true;
					nCnt++;
					if (nCnt >= MAX_OBJECTS)
						break;
				}
			}
		}

		// i2 held the last index scanned, so one past it starts the tail; e.g. start 3 in 20
		// enabled links shows 3 to 17 and the tail begins at 18.
		i2++;
		if (i2 >= linkList.Count)
			return;
		// Fewer than 15 enabled links means the scan reached the list end, so there is no tail to
		// hide.
		if (nCnt < MAX_OBJECTS)
			return;

		// 새 편집 시작점 이후 
		lock (linkList)
		{
			for (int i=i2; i<linkList.Count; i++)
			{
				if (linkList[i].bShow == true)
				{
					linkList[i].bShow = false;
					if (onBreakObjectEventHandler != null)
						onBreakObjectEventHandler(linkList[i].linkObject);
					linkList[i].linkObject = null;
				}
			}
		}
	}
}
