/*
 * Keeps two lists of LinkRecommendInfo entries for a recycled scrolling list. The first is a pool
 * that is searched for items whose active is -1. The second is an ordered link list, where
 * linkStartPoint marks the first entry of the visible window. A fixed grid array of up to
 * MAX_OBJECTS GameObjects is kept packed from slot 0, and the first null ends the used part.
 * CalcStartPoint marks up to MAX_OBJECTS enabled entries from the start as shown and clears shown
 * entries outside that window. The move, check and count methods step over enabled entries only,
 * and most link-list access locks on the list object.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using MClient;

public class RecommendListRecycler
{
	public int nSerial = 0;
	
	//-------- for golobal - 
	public delegate void ListRecyclerChangedEventHandler( int available, int total);
	public delegate void OnBreakObjectEventHandler(GameObject obj);	
	public delegate void OnDeleteObjectEventHandler(GameObject obj);	
	public delegate void AllLinkStepEventHandler(int nID, LinkRecommendInfo info);	
	
	
	//NOTE: The OnListRecyclerChangedEvent delegate is for keeping track of
	//  what the list is up to in terms of object total/usage, not really relevant
	//  for the scrolling position tracking
	public event ListRecyclerChangedEventHandler onListRecyclerChanged;
	public event AllLinkStepEventHandler onAllLinkStepEvent;	
	public event OnDeleteObjectEventHandler onDeleteObjectEventHandler;
	public event OnBreakObjectEventHandler onBreakObjectEventHandler;			
	/// <summary>
	/// Size of the grid array and the most entries CalcStartPoint marks shown, so it bounds the
	/// visible window.
	/// </summary>
	private const int MAX_OBJECTS 	= 15;
	
	//-------- for recycle
	private List<LinkRecommendInfo> objectList = null;

	//------- for index
	private List<LinkRecommendInfo> linkList = null;
		
	/// <summary>
	/// Index into linkList of the first entry of the visible window; -1 means no start is set,
	/// which ResetLink and EventAllLinkStepForSort set before it is recomputed.
	/// </summary>
	public int linkStartPoint = 0;
		
	private GameObject[] GridObjects;
	
    /// <summary>
    /// Fills the pool with totalObjectsAtStart fresh entries. ResetLink then creates the empty
    /// linkList that the link methods lock on and sets the start to -1.
    /// </summary>
    public RecommendListRecycler(int totalObjectsAtStart)
    {
		objectList = new List<LinkRecommendInfo>( totalObjectsAtStart);
        for (int x =0; x < totalObjectsAtStart; x++)
        {
            LinkRecommendInfo objInfo = new LinkRecommendInfo();
            objectList.Add(objInfo);
        }
        		
		//defalut 초기화는 ResetLink()로 한다.
        ResetLink();
        		
		GridObjects = new GameObject[MAX_OBJECTS];
		ResetGridObjects();
    }

	/// <summary>
	/// Returns the first pool item with active -1, or grows the pool by one when none matches, then
	/// marks it active 0 and reports counts. For example, a pool of 3 with none free becomes 4.
	/// </summary>
	public LinkRecommendInfo nextFree
	{
		get
		{
			LinkRecommendInfo newListSpot = objectList
                .Where(item => item.active == -1)
                .FirstOrDefault();
            if (newListSpot == null)
            {
                // add a new object to the list
                newListSpot = new LinkRecommendInfo();
                objectList.Add (newListSpot);
            }
			
            //set the object we're claiming to being active
            newListSpot.active = 0;
            fireRecycledEvent();
            return newListSpot;
		}
	}

	/// <summary>
	/// Leaves the item in the pool and calls its Reset before reporting counts; null is ignored.
	/// </summary>
	public void freeObject(LinkRecommendInfo objectToFree)
    {
        if (objectToFree == null)
            return;
		
        objectToFree.Reset();
        fireRecycledEvent();
    }	
	
    /// <summary>
    /// Reports (items with active -1, pool size), and only when a listener is attached.
    /// </summary>
    private void fireRecycledEvent()
    {
        if (onListRecyclerChanged != null)
        {
            var count = objectList
                .Where(item => item.active == -1);
            
            onListRecyclerChanged(count.Count(), objectList.Count);
        }
    }
	
	public void ResetGridObjects()
	{
        for(int i=0; i<MAX_OBJECTS; i++)
		{
			GridObjects[i] = null;
		}
	}

	/// <summary>
	/// Out-of-range indexes are logged and ignored.
	/// </summary>
	public void SetGridObject(int index, GameObject obj)
	{
		if((index < 0) || (index >= MAX_OBJECTS))
		{
Debug.Log("RecommendListRecycler:SetGridObject, #ERROR index="+index);			
			return;
		}
		GridObjects[index] = obj;
	}
	
	public GameObject GetGridObject(int index)
	{
		if((index < 0) || (index >= MAX_OBJECTS))
		{
Debug.Log("RecommendListRecycler:GetGridObject, #ERROR index="+index);			
			return null;
		}		
		return GridObjects[index];
	}
	
	/// <summary>
	/// Removes the first slot holding obj and shifts later slots down one, nulling the last, so
	/// used slots stay packed from slot 0. For example, [A,B,C,null] minus B gives [A,C,null,null];
	/// no match changes nothing.
	/// </summary>
	public void DeleteGridObject(GameObject obj)
	{
		for(int i=0; i<MAX_OBJECTS; i++)
		{
			if(GridObjects[i] == obj)
			{
				for(int j=i+1; j<MAX_OBJECTS; j++)
				{
					GridObjects[j-1] = GridObjects[j];
				}
				GridObjects[MAX_OBJECTS-1] = null;
				return;
			}
		}
	}
	
	/// <summary>
	/// Counts slots up to the first null, relying on the packed layout DeleteGridObject keeps.
	/// </summary>
	public int GetEntryGridObjects()
	{
		int count = 0;
		for(int i=0; i<MAX_OBJECTS; i++)
		{
			if(GridObjects[i] != null)
			{
				count++;	
			}
			else
			{
				break;
			}
			
		}
		return count;
	}	
	
	/// <summary>
	/// Collects grid objects that no link entry's linkObject refers to, then removes each one and
	/// raises the delete event for it. Collecting first keeps the removals from shifting slots
	/// under the scan, and the method returns how many objects were removed.
	/// </summary>
	public int AutoRefreshGridObjects()
	{
		int count = 0;
		List<GameObject> delGameObjListg= new List<GameObject>();
		for(int i=0; i<MAX_OBJECTS; i++)
		{
			GameObject gameObj = GridObjects[i];
			if(gameObj == null) break;
			
			bool isValid = false;
			lock (linkList)
			{
				for(int j=0; j<linkList.Count; j++)
				{
					if(linkList[j].linkObject == gameObj)
					{
						isValid = true;
						break;
					}
				}
			}

			if(!isValid)
			{
				delGameObjListg.Add(gameObj);
				count++;
			}
		}
		
		if(count > 0)
		{
			for(int i=0; i<delGameObjListg.Count; i++)
			{
				DeleteGridObject(delGameObjListg[i]);
				if(onDeleteObjectEventHandler != null)
				{
					onDeleteObjectEventHandler(delGameObjListg[i]);
				}
			}
		}
		
		return count;
	}

	//----------------------------------
	
	public void ResetLink()
	{
		if(linkList != null)
		{
			lock (linkList)
			{
				for(int i=0; i<linkList.Count; i++)
				{
					LinkRecommendInfo item = linkList[i];
					freeObject(item);
				}
			}
		}
		linkList = new List<LinkRecommendInfo>();
		linkStartPoint = -1;
	}
	
	/// <summary>
	/// Returns the new entry's index; a null entry adds nothing and returns 0.
	/// </summary>
	public int AddLink(LinkRecommendInfo srd)
	{
		if(srd == null)	return 0;	

		lock (linkList)
		{
			linkList.Add(srd);
		}
		return linkList.Count-1;
	}
	
	public int InsertLink(int index, LinkRecommendInfo srd)
	{
		if(srd == null)	return 0;

		lock (linkList)
		{
			linkList.Insert(index, srd);
		}
		return index;
	}

	/// <summary>
	/// The first entry whose name matches wins, and its position is written to that entry's
	/// tempFindIndex.
	/// </summary>
	public LinkRecommendInfo FindLink(string szName)
	{
		lock (linkList)
		{
			for(int i=0; i<linkList.Count; i++)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.szName.Equals(szName))
				{
					item.tempFindIndex = i;
					return item;
				}
			}
		}
		return null;
	}		
	
	public LinkRecommendInfo FindLink(GameObject obj)
	{
		lock (linkList)
		{
			for(int i=0; i<linkList.Count; i++)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.linkObject == obj)
				{
					item.tempFindIndex = i;
					return item;
				}
			}
		}
		return null;
	}			
	
	public int GetEntryLink()
	{
		return linkList.Count;
	}	
	
	/// <summary>
	/// Counts entries that are both enabled and shown.
	/// </summary>
	public int GetShowEntryLink()
	{
		int count = 0;
		lock (linkList)
		{
			for(int i=0; i<linkList.Count; i++)
			{
				if((linkList[i].bEnable == true) && (linkList[i].bShow == true))
				{
					count++;	
				}
			}
		}
		return count;
	}
	
	public LinkRecommendInfo GetLinkInfoOfIndex(int index)
	{
		if(index < linkList.Count)
		{
			return linkList[index];
		}
		
		Debug.Log("RecommendListRecycler:GetLinkInfoOfIndex, #ERROR index="+index);
		return null;
	}
	
	public int GetIndexOfLink(LinkRecommendInfo info)
	{
		if(info == null)
		{
			Debug.Log("RecommendListRecycler:GetIndexOfLink, #ERROR info == null");
			return -1;
		}

		lock (linkList)
		{
			for(int i=0; i<linkList.Count; i++)
			{
				if(linkList[i] == info)
				{
					return i;
				}
			}
		}
		
		return -1;
	}	
	
	/// <summary>
	/// Clears the start, stamps each entry with its position and passes it to the step listener
	/// with ID 1. The listener may set linkStartPoint; if it does not, the start falls back to 0.
	/// </summary>
	public void EventAllLinkStepForSort()
	{
		lock (linkList)
		{		
			linkStartPoint = -1;
			for(int i=0; i<linkList.Count; i++)
			{
				linkList[i].tempFindIndex = i;
				onAllLinkStepEvent(1, linkList[i]);
			}
			if(linkStartPoint == -1)
			{
				linkStartPoint = 0;
			}
		}
	}
	
	/// <summary>
	/// Counts shown entries from the start up to info, which gives info's slot in the visible
	/// window. For example, with start 2, entries 2 and 4 shown and info at 5, the result is 2.
	/// Results outside 0..MAX_OBJECTS-1 are only logged.
	/// </summary>
	public int GetShowIndex(LinkRecommendInfo info)
	{
		if(info == null) return 0;
		if(linkStartPoint == -1) return 0;
		
		int index = 0;
		lock (linkList)
		{
			for(int i=linkStartPoint; i<linkList.Count; i++)
			{
				if(linkList[i] == info)
				{
					break;
				}
				
				if(linkList[i].bShow == true)
				{
					index++;
				}
			}
		}
		
		if((index < 0) || (index >= MAX_OBJECTS))
		{
			Debug.Log("RecommendListRecycler:GetShowIndex, #ERROR index="+index);
		}
		
		return index;
	}
	
	/// <summary>
	/// Walks the shown entries from the start and returns the one at position index, or null if
	/// there is none.
	/// </summary>
	public LinkRecommendInfo GetRoomInfoOfShowIndex(int index)
	{
		if(linkStartPoint == -1) return null;

		int pos = 0;
		lock (linkList)
		{
			for(int i=linkStartPoint; i<linkList.Count; i++)
			{
				if(linkList[i].bShow == true)
				{
					if(pos == index)
					{
						return linkList[i];
					}
					pos++;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// True when info lies within the first MAX_OBJECTS enabled entries from the start. A disabled
	/// info is never inside, and with no start set every enabled entry counts as inside.
	/// </summary>
	public bool isShowArea(LinkRecommendInfo info)
	{
		int StartPoint = linkStartPoint;
		if(info.bEnable == false) return false;
		if(StartPoint < 0) return true;
		
		lock (linkList)
		{
			int count = 0;
			for(int i=StartPoint; i<linkList.Count; i++)
			{
				if(linkList[i] == info) return true;
				
				if(linkList[i].bEnable == true)
				{
					count++;
					if(count >= MAX_OBJECTS) break;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// When info is the current start, moves the start to the next enabled entry, or to the
	/// previous one if none follows. If neither exists, the start becomes -1.
	/// </summary>
	public int AutoRepositionStartPoint(LinkRecommendInfo info)
	{
		if(linkStartPoint != -1)
		{
			if(isStartPoint(info) == true)
			{
				int cur = linkStartPoint;
				linkStartPoint = GetNextEnableIndex(cur);
				if(linkStartPoint == -1)
				{
					linkStartPoint = GetBackEnableIndex(cur);
				}
			}
		}
		return linkStartPoint;
	}
	
	/// <summary>
	/// Sets the start to the first enabled entry, or to -1 when none is enabled.
	/// </summary>
	public int ResetFindStartPoint()
	{
		linkStartPoint = -1;
		
		lock (linkList)
		{
			for(int i=0; i<linkList.Count; i++)
			{
				if(linkList[i].bEnable == true)
				{
					linkStartPoint = i;
					break;
				}
			}
		}
		
		return linkStartPoint;		
	}

	/// <summary>
	/// True when no enabled entry lies before the start, which includes a start of 0 or -1.
	/// </summary>
	public bool isFirstStartPoint()
	{
		if(GetBackEnableIndex(linkStartPoint) == -1)
		{
			return true;
		}
		return false;
	}
	
	public bool isStartPoint(LinkRecommendInfo info)
	{
		if((linkStartPoint >= 0) && (linkList[linkStartPoint] == info))
		{
			return true;	
		}
		
		return false;
	}
	
	/// <summary>
	/// Counts enabled entries after cur and stops at maxCount, so for a maxCount of 1 or more the
	/// result never exceeds it.
	/// </summary>
	public int GetNextEnableCountOnMax(int cur, int maxCount)
	{
		int count = 0;
		
		if( cur < linkList.Count-1 )
		{
			lock (linkList)
			{
				for(int i=cur+1; i<linkList.Count; i++)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						count++;
						if(count >= maxCount)
							break;
					}
				}
			}
		}
		
		return count;
	}

	/// <summary>
	/// Same count, but for the entries before cur.
	/// </summary>
	public int GetBackEnableCountOnMax(int cur, int maxCount)
	{
		int count = 0;
		
		if( cur > 0 )
		{
			lock (linkList)
			{
				for(int i=cur-1; i>=0; i--)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						count++;
						if(count >= maxCount)
							break;
					}
				}
			}
		}
		
		return count;
	}	
	
	/// <summary>
	/// Advances the start by count enabled entries; if fewer than count follow, the start stays
	/// put. For example, start 3, count 2, with 4 and 6 enabled, gives a start of 6.
	/// </summary>
	public int MoveNextLikeStartPoint(int count)
	{
		if(linkStartPoint == -1)
		{
			Debug.Log("RecommendListRecycler:MoveNextLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}
		
		if( (linkStartPoint < linkList.Count-1) && (count > 0) )
		{
			lock (linkList)
			{
				for(int i=linkStartPoint+1; i<linkList.Count; i++)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						count--;
						if(count <= 0)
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
	/// Moves the start back by count enabled entries, and leaves it unchanged when fewer than count
	/// precede it.
	/// </summary>
	public int MoveBackLikeStartPoint(int count)
	{
		if(linkStartPoint == -1)
		{
			Debug.Log("RecommendListRecycler:MoveBackLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}
		
		if( (linkStartPoint > 0) && (count > 0) )
		{
			lock (linkList)
			{
				for(int i=linkStartPoint-1; i>=0; i--)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						count--;
						if(count <= 0)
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
	/// Without moving the start, tests whether stepping forward moveCount enabled entries lands on
	/// an entry from which at least maxCount enabled entries remain, that entry included. Returns
	/// false when the step cannot be made.
	/// </summary>
	public bool CheckNextEnableRoomInfos(int moveCount, int maxCount)
	{
		int StartPoint = linkStartPoint;
		
		if(StartPoint == -1)
		{
Debug.Log("RecommendListRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}
		 
		if( (StartPoint < (linkList.Count-1)) && (moveCount > 0) )
		{
			lock (linkList)
			{
				for(int i=StartPoint+1; i<linkList.Count; i++)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						moveCount--;
						if(moveCount <= 0)
						{
							StartPoint = i;
							int count = 0;
							for(int j=StartPoint; j<linkList.Count; j++)
							{
								if(linkList[j].bEnable == true)
								{
									count++;
									if(count >= maxCount)
									{
										return true;
									}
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
	/// Same test stepping backward; the remaining entries are still counted forward from the
	/// landing position.
	/// </summary>
	public bool CheckBackEnableRoomInfos(int moveCount, int maxCount)
	{
		int StartPoint = linkStartPoint;
		
		if(StartPoint == -1)
		{
Debug.Log("RecommendListRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}
		 
		if( (StartPoint > 0) && (moveCount > 0) )
		{
			lock (linkList)
			{
				for(int i=StartPoint-1; i>=0; i--)
				{
					LinkRecommendInfo item = linkList[i];
					if(item.bEnable == true)
					{
						moveCount--;
						if(moveCount <= 0)
						{
							StartPoint = i;
							int count = 0;
							for(int j=StartPoint; j<linkList.Count; j++)
							{
								if(linkList[j].bEnable == true)
								{
									count++;
									if(count >= maxCount)
									{
										return true;
									}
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
	/// Index of the next enabled entry after cur, or -1 if there is none; these helpers take no
	/// lock.
	/// </summary>
	private int GetNextEnableIndex(int cur)
	{
		int index = -1;
		if( cur < linkList.Count-1 )
		{
			for(int i=cur+1; i<linkList.Count; i++)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true)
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
		if( cur > 0 )
		{
			for(int i=cur-1; i>=0; i--)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}

	private int GetNextShowIndex(int cur)
	{
		int index = -1;
		if( cur < linkList.Count-1 )
		{
			for(int i=cur+1; i<linkList.Count; i++)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true && item.bShow == true)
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
		if( cur > 0 )
		{
			for(int i=cur-1; i>=0; i--)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true && item.bShow == true)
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
		if( cur < linkList.Count-1 )
		{
			for(int i=cur+1; i<linkList.Count; i++)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true && item.bShow == false)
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
		if( cur > 0 )
		{
			for(int i=cur-1; i>=0; i--)
			{
				LinkRecommendInfo item = linkList[i];
				if(item.bEnable == true && item.bShow == false)
				{
					index = i;
					break;
				}
			}
		}
		return index;
	}
	
	/// <summary>
	/// Rebuilds the visible window from startPoint in three passes. Shown entries before it lose
	/// their flag and object, the next MAX_OBJECTS enabled entries are marked shown and ready, and
	/// shown entries after the window are cleared. An empty list or a startPoint of -1 does
	/// nothing.
	/// </summary>
	public void CalcStartPoint(int startPoint)
	{
		if(linkList == null) return;
		if(linkList.Count == 0) return;
		if(startPoint == -1) return;
		
		lock (linkList)
		{
			for(int i=0; i<startPoint; i++)
			{
				if(linkList[i].bShow == true)
				{
					linkList[i].bShow = false;
					
					// The break event receives the object before linkObject is nulled.
					if(onBreakObjectEventHandler != null)
					{
						onBreakObjectEventHandler(linkList[i].linkObject);
					}
					linkList[i].linkObject = null;
				}
			}
		}

		//현재 부터 최대개수 만큼 show로 세팅
		int lastIndex = 0;
		int count = 0;
		lock (linkList)
		{
			for(int i=startPoint; i<linkList.Count; i++)
			{
				lastIndex = i;
				if(linkList[i].bEnable == true)
				{
					linkList[i].bShow = true;
					linkList[i].bReadyUpdate = true;			//바로 show 가 된 것만 true 다.
					count++;
					if(count >= MAX_OBJECTS) break;
				}
			}
		}
		
		// For example, if the window fills at index 20, the clearing pass starts at 21.
		lastIndex ++;						//마지막 인덱스의 다음 부터 검색
		
		// Reached whenever the fill loop ran to the end of the list, whether or not the window
		// filled.
		if(lastIndex >= linkList.Count)
		{
			//검색할 것이 없으므로 검색 완료한 것으로
			return;
		}
		
		if(count < MAX_OBJECTS)
		{
			return;
		}

		lock (linkList)
		{
			for(int i=lastIndex; i<linkList.Count; i++)
			{
				if(linkList[i].bShow == true)
				{
					linkList[i].bShow = false;
					
					if(onBreakObjectEventHandler != null)
					{
						onBreakObjectEventHandler(linkList[i].linkObject);
					}
					linkList[i].linkObject = null;
				}
			}
		}
	}	
	
}
