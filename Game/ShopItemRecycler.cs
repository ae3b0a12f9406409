/*
 * Pools LinkShopItemInfo records, keeps an ordered link list of records tied to GameObjects and a
 * fixed grid of up to MAX_OBJECTS GameObjects, and tracks a window of up to MAX_OBJECTS enabled
 * link entries that begins at linkStartPoint. Records are taken from the pool through nextFree,
 * added with AddLink and returned to the pool by DelLink or ResetLink. The start-point methods
 * move or test the window by counting enabled entries. CalcStartPoint then marks the entries
 * inside the window as shown and, for shown entries outside it, raises onBreakObjectEventHandler
 * and clears their linkObject. Grid slots are kept packed from index 0, and AutoRefreshGridObjects
 * drops any grid object that no linked record still references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class ShopItemRecycler
{
	/// <summary>
	/// Size of the grid array and also the window size used by CalcStartPoint, isShowArea and
	/// GetShowIndex.
	/// </summary>
	private const int MAX_OBJECTS = 15;

	public event ListRecyclerChangedEventHandler onListRecyclerChanged;
	public delegate void ListRecyclerChangedEventHandler(int available, int total);

	public event AllLinkStepEventHandler onAllLinkStepEvent;
	public delegate void AllLinkStepEventHandler(int nID, LinkShopItemInfo info);

	public event OnDeleteObjectEventHandler onDeleteObjectEventHandler;
	public delegate void OnDeleteObjectEventHandler(GameObject obj);

	public event OnBreakObjectEventHandler onBreakObjectEventHandler;
	public delegate void OnBreakObjectEventHandler(GameObject obj);

	public int nSerial;
	/// <summary>
	/// Index into linkList of the first entry of the window; -1 means no window, which isShowArea
	/// treats as "everything enabled is visible" and the Move and Check methods treat as an error.
	/// </summary>
	public int linkStartPoint;

	/// <summary>
	/// Every record the pool has created; a record whose active field is -1 counts as free, and
	/// nothing here ever removes a record from this list.
	/// </summary>
	private List<LinkShopItemInfo> objectList;
	private List<LinkShopItemInfo> linkList;
	/// <summary>
	/// Kept packed: DeleteGridObject shifts later slots down and GetEntryGridObjects stops at the
	/// first null.
	/// </summary>
	private GameObject[] GridObjects;

	/// <summary>
	/// ResetLink must run here because it creates linkList, which every link method locks or reads;
	/// on this first call linkList is still null, so nothing is freed.
	/// </summary>
	public ShopItemRecycler(int totalObjectsAtStart)
	{
		objectList = new List<LinkShopItemInfo>(totalObjectsAtStart);

		for (int i = 0; i < totalObjectsAtStart; ++i)
		{
			LinkShopItemInfo item = new LinkShopItemInfo();

			objectList.Add(item);
		}

		ResetLink();

		GridObjects = new GameObject[MAX_OBJECTS];
		ResetGridObjects();
	}

	private void fireRecycledEvent()
	{
		if (onListRecyclerChanged != null)
		{
			var free = from item in objectList where item.active == -1 select item;
			onListRecyclerChanged(free.Count(), objectList.Count);
		}
	}

	/// <summary>
	/// Hands out the first free record, or creates and appends one when all are in use, so the pool
	/// grows on demand. Setting active to 0 before firing the event keeps the record out of the
	/// free count; e.g. with 3 records all in use, a 4th is created and the event reports (0, 4).
	/// </summary>
	public LinkShopItemInfo nextFree
	{
		get
		{
			LinkShopItemInfo result = (from item in objectList where item.active == -1 select item).FirstOrDefault();

			if (result == null)
			{
				result = new LinkShopItemInfo();
				objectList.Add(result);
			}

			result.active = 0;

			fireRecycledEvent();

			return result;
		}
	}

	/// <summary>
	/// A null argument is ignored; the record stays in objectList, so nextFree can hand it out
	/// again once its active field reads -1.
	/// </summary>
	public void freeObject(LinkShopItemInfo objectToFree)
	{
		if (objectToFree == null)
		{
			return;
		}

		objectToFree.Reset();

		fireRecycledEvent();
	}

	// -----------------------------

	public void ResetGridObjects()
	{
		for (int i = 0; i < MAX_OBJECTS; ++i)
		{
			GridObjects[i] = null;
		}
	}

	/// <summary>
	/// Out-of-range indices are logged and ignored; callers must fill slots from 0 upward without
	/// gaps, or GetEntryGridObjects will undercount.
	/// </summary>
	public void SetGridObject(int index, GameObject obj)
	{
		if (index < 0 || index >= MAX_OBJECTS)
		{
			Debug.Log("ShopItemRecycler:SetGridObject, #ERROR index=" + index);
			return;
		}

		GridObjects[index] = obj;
	}

	/// <summary>
	/// An out-of-range index returns null, the same value as an empty slot.
	/// </summary>
	public GameObject GetGridObject(int index)
	{
		if (index < 0 || index >= MAX_OBJECTS)
		{
			Debug.Log("ShopItemRecycler:GetGridObject, #ERROR index=" + index);
			return null;
		}

		return GridObjects[index];
	}

	/// <summary>
	/// Removes only the first matching slot and closes the gap; e.g. [A,B,C,null,...] minus B gives
	/// [A,C,null,...]. An object not in the grid leaves the array unchanged.
	/// </summary>
	public void DeleteGridObject(GameObject obj)
	{
		for (int i = 0; i < MAX_OBJECTS; ++i)
		{
			if (GridObjects[i] == obj)
			{
				for (int j = i + 1; j < MAX_OBJECTS; ++j)
				{
					GridObjects[j - 1] = GridObjects[j];
				}

				GridObjects[MAX_OBJECTS-1] = null;
				break;
			}
		}
	}

	/// <summary>
	/// Counts only the leading non-null slots, so it is correct only while the packing rule holds.
	/// </summary>
	public int GetEntryGridObjects()
	{
		int count = 0;

		for (int i = 0; i < MAX_OBJECTS; ++i)
		{
			if (GridObjects[i] != null)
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
	/// Collects every grid object that no record in linkList references, then removes each one and
	/// raises onDeleteObjectEventHandler, returning how many were removed. Collecting first keeps
	/// the scan off the array while DeleteGridObject is shifting it.
	/// </summary>
	public int AutoRefreshGridObjects()
	{
		int newCount = 0;
		List<GameObject> delObjectList = new List<GameObject>();

		for (int i = 0; i < MAX_OBJECTS; ++i)
		{
			GameObject thisObject = GridObjects[i];

			if (thisObject == null)
			{
				break;
			}

			bool bFind = false;
			lock (linkList)
			{
				for (int j = 0; j < linkList.Count; ++j)
				{
					LinkShopItemInfo temp = linkList[j];

					if (temp.linkObject == thisObject)
					{
						bFind = true;
						break;
					}
				}
			}

			if (!bFind)
			{
				delObjectList.Add(thisObject);
				newCount++;
			}
		}

		if (newCount > 0)
		{
			for (int i = 0; i < delObjectList.Count; ++i)
			{
				DeleteGridObject(delObjectList[i]);

				if (onDeleteObjectEventHandler != null)
				{
					onDeleteObjectEventHandler(delObjectList[i]);
				}
			}
		}

		return newCount;
	}

	// -----------------------------

	public void ResetLink()
	{
		// Returns every linked record to the pool, then swaps in a new empty list and clears the
		// start point; the lock guards the old list instance, and later locks use the new one.
		if (linkList != null)
		{
			lock (linkList)
			{
				for (int i = 0; i < linkList.Count; ++i)
				{
					LinkShopItemInfo freeObj = linkList[i];
					freeObject(freeObj);
				}
			}
		}

		linkList = new List<LinkShopItemInfo>();
		linkStartPoint = -1;
	}

	/// <summary>
	/// Returns the index of the appended entry; a null argument adds nothing and returns 0.
	/// </summary>
	public int AddLink(LinkShopItemInfo srd)
	{
		if( srd == null){
			return 0;
		}

		lock (linkList)
		{
			linkList.Add(srd);
		}

		return linkList.Count - 1;
	}

	/// <summary>
	/// Removes the first record linked to obj and returns it to the pool; later entries shift down
	/// by one and linkStartPoint is not adjusted, so AutoRepositionStartPoint must be called while
	/// the record is still listed, because isStartPoint compares against linkList[linkStartPoint].
	/// </summary>
	public void DelLink(GameObject obj)
	{
		LinkShopItemInfo find = FindLink(obj);

		if (find != null)
		{
			lock (linkList)
			{
				linkList.Remove(find);
			}

			freeObject(find);
		}
	}

	/// <summary>
	/// As a side effect, stores the found position in the record's tempFindIndex.
	/// </summary>
	public LinkShopItemInfo FindLink(GameObject obj)
	{
		lock (linkList)
		{
			for (int i = 0; i < linkList.Count; ++i)
			{
				LinkShopItemInfo temp = linkList[i];

				if (temp.linkObject == obj)
				{
					temp.tempFindIndex = i;
					return temp;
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
			for (int i = 0; i < linkList.Count; ++i)
			{
				if (linkList[i].bEnable && linkList[i].bShow)
				{
					++count;
				}
			}
		}

		return count;
	}

	public LinkShopItemInfo GetLinkInfoOfIndex(int index)
	{
		// Indices at or past Count are logged and yield null.
		if (index < linkList.Count)
		{
			return linkList[index];
		}

		Debug.Log("ShopItemRecycler:GetLinkInfoOfIndex, #ERROR index=" + index);
		return null;
	}

	public int GetIndexOfLink(LinkShopItemInfo info)
	{
		if(info == null){
			Debug.Log("ShopItemRecycler:GetIndexOfLink, #ERROR info == null");
			return -1;
		}

		lock (linkList)
		{
			for (int i = 0; i < linkList.Count; ++i)
			{
				LinkShopItemInfo temp = linkList[i];

				if (temp == info)
				{
					return i;
				}
			}
		}

		return -1;
	}

	// ----------------
	public void EventAllLinkStepForSort()
	{
		// Stamps each record with its position and passes it to onAllLinkStepEvent with 1;
		// handlers may set linkStartPoint during the loop, and if none does, the start falls back
		// to 0.
		lock(linkList)
		{
			linkStartPoint = -1;
			for(int i=0;i<linkList.Count;++i)
			{
				linkList[i].tempFindIndex = i;
				onAllLinkStepEvent(1, linkList[i]);
			}

			if (linkStartPoint == -1)
			{
				linkStartPoint = 0;
			}
		}
	}

	/// <summary>
	/// Returns info's slot among shown entries by counting shown entries from the start point up to
	/// info; e.g. start 2 with entries 2..4 shown as [true,false,true] and info at 5 gives 2. If
	/// info is not reached, the count of all shown entries after the start is returned, and values
	/// of MAX_OBJECTS or more are logged but still returned.
	/// </summary>
	public int GetShowIndex(LinkShopItemInfo info)
	{
		if (info == null || linkStartPoint == -1)
		{
			return 0;
		}

		int index = 0;

		lock (linkList)
		{
			for (int i = linkStartPoint; i < linkList.Count; ++i)
			{
				LinkShopItemInfo temp = linkList[i];
				if (temp == info)
				{
					break;
				}

				if (temp.bShow)
				{
					index++;
				}
			}
		}

		if (index < 0 || index >= MAX_OBJECTS)
		{
			Debug.Log("ShopItemRecycler:GetShowIndex, #ERROR index=" + index);
		}

		return index;
	}

	/// <summary>
	/// Inverse of GetShowIndex: walks shown entries from the start point and returns the one at the
	/// given slot, or null.
	/// </summary>
	public LinkShopItemInfo GetRoomInfoOfShowIndex(int index)
	{
		if (linkStartPoint == -1)
		{
			return null;
		}

		int nCurIndex = 0;

		lock (linkList)
		{
			for (int i = linkStartPoint; i < linkList.Count; ++i)
			{
				LinkShopItemInfo temp = linkList[i];
				if (temp.bShow)
				{
					if (nCurIndex == index)
					{
						return temp;
					}

					nCurIndex++;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// A disabled record is never in the area; with no start point any enabled record is. Otherwise
	/// info must be reached before MAX_OBJECTS enabled entries precede it, so with 15 it may be the
	/// 15th enabled entry from the start, but not the 16th.
	/// </summary>
	public bool isShowArea(LinkShopItemInfo info)
	{
		int temp = linkStartPoint;

		if (info.bEnable == false)
			return false;

		if (temp < 0)
		{
			return true;
		}

		lock (linkList)
		{
			int counTemp = 0;
			for (int i = temp; i < linkList.Count; ++i)
			{
				if (linkList[i] == info)
				{
					return true;
				}
				else
				{
					if (linkList[i].bEnable)
					{
						counTemp++;

						if (counTemp >= MAX_OBJECTS)
							break;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Only when info is the current start record does the start move, to the next enabled index,
	/// else to the previous one, else to -1.
	/// </summary>
	public int AutoRepositionStartPoint(LinkShopItemInfo info)
	{
		if (linkStartPoint != -1)
		{
			if (isStartPoint(info))
			{
				int oldStartPoint = linkStartPoint;
				linkStartPoint = GetNextEnableIndex(oldStartPoint);

				if (linkStartPoint == -1)
				{
					linkStartPoint = GetBackEnableIndex(oldStartPoint);
				}
			}
		}

		return linkStartPoint;
	}

	/// <summary>
	/// Sets the start to the first enabled index, or -1 if none is enabled.
	/// </summary>
	public int ResetFindStartPoint()
	{
		linkStartPoint = -1;

		lock (linkList)
		{
			for (int i = 0; i < linkList.Count; ++i)
			{
				if (linkList[i].bEnable)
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
		if (GetBackEnableIndex(linkStartPoint) == -1)
		{
			return true;
		}

		return false;
	}

	public bool isStartPoint(LinkShopItemInfo info)
	{
		if (linkStartPoint >= 0 && linkList[linkStartPoint] == info)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Counts enabled entries after cur, stopping at maxCount; e.g. enabled entries at 3, 5 and 7
	/// with cur 2 and maxCount 2 give 2.
	/// </summary>
	public int GetNextEnableCountOnMax(int cur, int maxCount)
	{
		int temp = 0;

		if (cur < linkList.Count - 1)
		{
			lock (linkList)
			{
				for (int i = cur + 1; i < linkList.Count; ++i)
				{
					LinkShopItemInfo info = linkList[i];

					if (info.bEnable)
					{
						temp++;

						if (temp >= maxCount)
							break;
					}
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Same count as GetNextEnableCountOnMax, walking toward index 0.
	/// </summary>
	public int GetBackEnableCountOnMax(int cur, int maxCount)
	{
		int temp = 0;

		if (cur > 0)
		{
			lock (linkList)
			{
				for (int i = cur - 1; i >= 0; --i)
				{
					LinkShopItemInfo info = linkList[i];

					if (info.bEnable)
					{
						temp++;

						if (temp >= maxCount)
							break;
					}
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Moves the start forward past count enabled entries; if fewer than count exist, the start
	/// stays put, e.g. start 0, enabled at 1 and 3, count 3 leaves it at 0.
	/// </summary>
	public int MoveNextLikeStartPoint(int count)
	{
		if (linkStartPoint == -1)
		{
			Debug.Log("ShopItemRecycler:MoveNextLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}

		if (linkStartPoint < linkList.Count - 1 && count > 0)
		{
			lock (linkList)
			{
				for (int i = linkStartPoint + 1; i < linkList.Count; ++i)
				{
					LinkShopItemInfo info = linkList[i];
					if (info.bEnable)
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
	/// Mirror of MoveNextLikeStartPoint, moving toward index 0.
	/// </summary>
	public int MoveBackLikeStartPoint(int count)
	{
		if (linkStartPoint == -1)
		{
			Debug.Log("ShopItemRecycler:MoveBackLikeStartPoint, #ERROR linkStartPoint == -1");
			return -1;
		}

		if (linkStartPoint > 0 && count > 0)
		{
			lock (linkList)
			{
				for (int i = linkStartPoint - 1; i >= 0; --i)
				{
					LinkShopItemInfo info = linkList[i];
					if (info.bEnable)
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
	/// Tests a forward move without changing linkStartPoint: true only if the move by moveCount
	/// enabled entries can be completed and at least maxCount enabled entries exist from the
	/// landing index onward.
	/// </summary>
	public bool CheckNextEnableRoomInfos(int moveCount, int maxCount)
	{
		int temp = linkStartPoint;

		if (temp == -1)
		{
			Debug.Log("ShopItemRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}

		if (temp < linkList.Count - 1 && moveCount > 0)
		{
			lock (linkList)
			{
				for (int i = temp + 1; i < linkList.Count; ++i)
				{
					LinkShopItemInfo info = linkList[i];

					if (info.bEnable)
					{
						moveCount--;

						if (moveCount <= 0)
						{
							temp = i;

							int count = 0;
							for (int j = temp; j < linkList.Count; ++j)
							{
								if (linkList[j].bEnable)
								{
									count++;

									if (count >= maxCount)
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
	/// Same test for a backward move, but the maxCount entries are still counted forward from the
	/// landing index.
	/// </summary>
	public bool CheckBackEnableRoomInfos(int moveCount, int maxCount)
	{
		int temp = linkStartPoint;

		if (temp == -1)
		{
			Debug.Log("ShopItemRecycler:CheckBackEnableRoomInfos, #ERROR startPoint == -1");
			return false;
		}

		if (temp > 0 && moveCount > 0)
		{
			lock (linkList)
			{
				for (int i = temp - 1; i >= 0; --i)
				{
					LinkShopItemInfo info = linkList[i];

					if (info.bEnable)
					{
						moveCount--;

						if (moveCount <= 0)
						{
							temp = i;

							int count = 0;
							for (int j = temp; j < linkList.Count; ++j)
							{
								if (linkList[j].bEnable)
								{
									count++;

									if (count >= maxCount)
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

	// ----------------
	private int GetNextEnableIndex(int cur)
	{
		// Nearest enabled index after cur, or -1; the lookup helpers below do not lock the list.
		int temp = -1;

		if (cur < linkList.Count - 1)
		{
			for (int i = cur + 1; i < linkList.Count; ++i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable == true)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Nearest enabled index before cur, or -1.
	/// </summary>
	private int GetBackEnableIndex(int cur)
	{
		int temp = -1;

		if (cur > 0)
		{
			for (int i = cur - 1; i >= 0; --i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable == true)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Nearest index after cur that is both enabled and shown, or -1.
	/// </summary>
	private int GetNextShowIndex(int cur)
	{
		int temp = -1;

		if (cur < linkList.Count - 1)
		{
			for (int i = cur + 1; i < linkList.Count; ++i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable && info.bShow)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Nearest index before cur that is both enabled and shown, or -1.
	/// </summary>
	private int GetBackShowIndex(int cur)
	{
		int temp = -1;

		if (cur > 0)
		{
			for (int i = cur - 1; i >= 0; --i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable && info.bShow)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Nearest index after cur that is enabled but not shown, or -1.
	/// </summary>
	private int GetNextHideIndex(int cur)
	{
		int temp = -1;

		if (cur < linkList.Count - 1)
		{
			for (int i = cur + 1; i < linkList.Count; ++i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable && !info.bShow)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Nearest index before cur that is enabled but not shown, or -1.
	/// </summary>
	private int GetBackHideIndex(int cur)
	{
		int temp = -1;

		if (cur > 0)
		{
			for (int i = cur - 1; i >= 0; --i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bEnable && !info.bShow)
				{
					temp = i;
					break;
				}
			}
		}

		return temp;
	}

	/// <summary>
	/// Rebuilds visibility in three passes: entries before startPoint are hidden and released, the
	/// next MAX_OBJECTS enabled entries are marked shown and ready to update, and anything shown
	/// after them is hidden and released. E.g. 20 enabled entries with start 3 leaves 0..2 hidden,
	/// 3..17 shown and 18..19 hidden. Disabled entries inside the window keep their flags.
	/// </summary>
	public void CalcStartPoint(int startPoint)
	{
		if (linkList == null)
		{
			return;
		}

		if (linkList.Count == 0)
		{
			return;
		}

		if (startPoint == -1)
		{
			return;
		}

		lock (linkList)
		{
			// 0....start point
			for (int i = 0; i < startPoint; ++i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bShow == true)
				{
					info.bShow = false;

					if (onBreakObjectEventHandler != null)
					{
						onBreakObjectEventHandler(info.linkObject);
					}

					info.linkObject = null;
				}
			}
		}

		int lastShowIndex = 0;
		int count = 0;

		// start point.....~
		lock (linkList)
		{
			for (int i = startPoint; i < linkList.Count; ++i)
			{
				lastShowIndex = i;

				LinkShopItemInfo info = linkList[i];

				if (info.bEnable)
				{
					info.bShow = true;
					info.bReadyUpdate = true;
					count++;

					if (count >= MAX_OBJECTS)
					{
						break;
					}
				}
			}
		}

		// Moves past the last visited index; if the second pass ran to the end of the list, this
		// reaches Count and no third pass is needed.
		lastShowIndex++;

		if (lastShowIndex >= linkList.Count)
		{
			return;
		}

		if (count < MAX_OBJECTS)
		{
			return;
		}

		// lastShowIndex ....~
		lock (linkList)
		{
			for (int i = lastShowIndex; i < linkList.Count; ++i)
			{
				LinkShopItemInfo info = linkList[i];

				if (info.bShow == true)
				{
					info.bShow = false;

					if (onBreakObjectEventHandler != null)
					{
						onBreakObjectEventHandler(info.linkObject);
					}

					info.linkObject = null;
				}
			}
		}
	}

}
