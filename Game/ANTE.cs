/*
 * Keeps, for each channel level, an ordered list of stake entries. Each entry holds an amount, a
 * lower and upper money bound, a multiplier, an id, a default flag, a display string and
 * channel-wide entry bounds. Add fills the lists level by level. find_Ante is the lookup that
 * every query goes through. set_ChLevel_Limit stamps channel bounds onto entries that already
 * exist, so it must run after that level's Add calls. Many queries come in two forms: one takes a
 * level, the other uses the level stored by setLevel. That level is static, so it is shared by
 * every instance, as is the id counter that clear resets.
 */
using UnityEngine;
using System.Collections.Generic;

public class ANTE
{
	/// <summary>
	/// Running count of Add calls across all instances. It supplies the id when a caller passes 0,
	/// and only clear resets it.
	/// </summary>
	private static int _nIDX = 0;
	
	// CHANNEL LEVEL, (ANTE 1~n), (ANTE LIMIT~MIN~MAX)
	private List<_ANTE_MAP> _mpANTE = new List<_ANTE_MAP>();
	public ANTE() {
		if(null != _mpANTE) {
			foreach(_ANTE_MAP a in _mpANTE) {
				a._lANTE.Clear();
			}
			_mpANTE.Clear();
		}
	}
	
	// ================================================================================================
	// ANTE for 바둑이
	// ================================================================================================
	static int _nChLevel = -1;
	
	/// <summary>
	/// Linear search that returns the live list of the first map whose level matches, or null.
	/// Callers add to and read from that same list, so Add never creates a second map for a level.
	/// </summary>
	public List<_ANTE> find_Ante(List<_ANTE_MAP> lMap, int nLv) {
		List<_ANTE> lANTE = null;
		if(null != lMap) {
			foreach(_ANTE_MAP a in lMap) {
				if(a.nLv == nLv) {
					lANTE = a._lANTE;
					break;
				}
			}
		}
		return lANTE;
	}
	
	public void setLevel(int nLv) {
		_nChLevel = nLv;
	}
	public int getLevel() {
		return _nChLevel;
	}
	public void clear() {
		if(null != _mpANTE) {
			foreach(ANTE._ANTE_MAP a in _mpANTE) {
				a._lANTE.Clear();
			}
			_mpANTE.Clear();
		}
		_nIDX = 0;
	}
	
	// ANTE ADD
	public void Add(int nLv, long nMoney, long nMIN, long nMAX, int nIDX, int nAnteX, bool bDef) {
		// Counts every call, even when an id is supplied. After clear, calls with ids 0, 7 and 0
		// give entries the ids 1, 7 and 3.
		_nIDX++;
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		
		// Zero means the caller gave no id, and the running count is used instead.
		if(0 == nIDX) {
			nIDX = _nIDX;
		}
		
		// add
		if(null != list) {
			_ANTE st = new _ANTE();
			st.nMoney = nMoney;
			st.nMIN = nMIN;
			st.nMAX = nMAX;
			st.nAnteX = nAnteX;
			st.nIDX = nIDX;
			st.bDefault = bDef;
			// The display text is built once here from the amount and kept for getAnte_char and
			// check_Ante_char.
			st.szANTE = gPTBuffer.int_2_char(nMoney, false, false);
			
			list.Add(st);
		}
		// new
		else {
			// First entry for this level: a new map is appended, so levels keep the order in which
			// they were first seen.
			_ANTE_MAP map = new _ANTE_MAP();
			map.nLv = nLv;
			
			_ANTE st = new _ANTE();
			st.nMoney = nMoney;
			st.nMIN = nMIN;
			st.nMAX = nMAX;
			st.nAnteX = nAnteX;
			st.nIDX = nIDX;
			st.bDefault = bDef;
			st.szANTE = gPTBuffer.int_2_char(nMoney, false, false);
			map._lANTE.Add(st);
			
			_mpANTE.Add(map);
		}
	}
	
	public void Add(
		int nLv, 
		int nHiMoney, int nLoMoney, 
		int nHiMIN, int nLoMIN, 
		int nHiMAX, int nLoMAX, 
		int nIDX, int nAnteX, bool bDef
	) {
		// Same as the long overload, but each amount arrives as a high and low int pair that
		// gPTBuffer.__INT64 combines before it is stored.
		_nIDX++;
		
		long nMoney = gPTBuffer.__INT64(nHiMoney, nLoMoney);
		long nMIN = gPTBuffer.__INT64(nHiMIN, nLoMIN);
		long nMAX = gPTBuffer.__INT64(nHiMAX, nLoMAX);
		
		if(0 == nIDX) {
			nIDX = _nIDX;
		}
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		
		// add
		if(null != list) {
			_ANTE st = new _ANTE();
			st.nMoney = nMoney;
			st.nMIN = nMIN;
			st.nMAX = nMAX;
			st.nAnteX = nAnteX;
			st.nIDX = nIDX;
			st.bDefault = bDef;
			st.szANTE = gPTBuffer.int_2_char(nMoney, false, false);
			
			list.Add(st);
		}
		// new
		else {
			_ANTE_MAP map = new _ANTE_MAP();
			map.nLv = nLv;
			
			_ANTE st = new _ANTE();
			st.nMoney = nMoney;
			st.nMIN = nMIN;
			st.nMAX = nMAX;
			st.nAnteX = nAnteX;
			st.nIDX = nIDX;
			st.bDefault = bDef;
			st.szANTE = gPTBuffer.int_2_char(nMoney, false, false);
			map._lANTE.Add(st);
			
			_mpANTE.Add(map);
		}
	}
	
	/// <summary>
	/// Finds the bounds of the entry whose amount equals nMoney. Both outputs are zeroed first, so
	/// an unknown level or amount yields 0 and 0.
	/// </summary>
	public void getLimit(int nLv, long nMoney, ref long nMIN, ref long nMAX) {
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		nMIN = 0;
		nMAX = 0;
		
		if(null != list) {
			// find
			foreach(_ANTE a in list) {
				if(a.nMoney == nMoney) {
					nMIN = a.nMIN;
					nMAX = a.nMAX;
					break;
				}
			}
		}
	}
	
	public void getLimit(long nMoney, ref long nMIN, ref long nMAX) {
		// Unlike the level overload, an unset level returns before the zeroing, leaving nMIN and
		// nMAX as the caller passed them.
		if(-1 == _nChLevel) return;
		
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		nMIN = 0;
		nMAX = 0;
		
		if(null != list) {
			// find
			foreach(_ANTE a in list) {
				if(a.nMoney == nMoney) {
					nMIN = a.nMIN;
					nMAX = a.nMAX;
					break;
				}
			}
		}
	}
	
	// GET ANTE COUNT
	public int get_Count(int nLv, ref int nCnt) {
		// nCnt is written only when the level exists. Otherwise it keeps its value and 0 is
		// returned.
		int cnt = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			cnt = list.Count;
			nCnt = cnt;
		}
		
		return cnt;
	}
	
	public int get_Count(ref int nCnt) {
		if(-1 == _nChLevel) { return 0; }
		int cnt = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if(null != list) {
			cnt = list.Count;
			nCnt = cnt;
		}
		
		return cnt;
	}
	
	public int getAnteCnt() {
		// Has no check for an unset level, so -1 is looked up like any other level.
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		return (null != list) ? list.Count : 0;
	}
	
	// GET ANTE (LIMIT)
	public long getAnte(int nLv, int nCnt, ref long nMoney) {
		long ante = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			// An index outside 0..Count-1 returns 0 and leaves nMoney untouched. A missing level
			// does the same.
			if(nCnt >= list.Count || 0 > nCnt) { return 0; }
			_ANTE info = list[nCnt];
			ante = info.nMoney;
			nMoney = ante;
		}
		
		return ante;
	}
	
	public long getAnte(int nCnt, ref long nMoney) {
		if(-1 == _nChLevel) { return 0; }
		long ante = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if (null != list)
		{
			if (nCnt >= list.Count || 0 > nCnt) { return 0; }
			_ANTE info = list[nCnt];
			ante = info.nMoney;
			nMoney = ante;
		}
		return ante;
	}
	
	// GET ANTE (LIMIT, PHP_MONEY)
	public long getAnte_char(int nLv, int nCnt, ref string pMoney) {
		long ante = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			if(nCnt >= list.Count || 0 > nCnt) { return 0; }
			_ANTE info = list[nCnt];
			ante = info.nMoney;
			// The display string is copied only when the caller passed a non-null string, so
			// passing null returns the amount alone.
			if(null != pMoney) {
				pMoney = info.szANTE;
			}
		}
		
		return ante;
	}
	
	public long getAnte_char(int nCnt, ref string pMoney) {
		if(-1 == _nChLevel) { return 0; }
		long ante = 0;
		
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if(null != list) {
			if(nCnt >= list.Count || 0 > nCnt) { return 0; }
			_ANTE info = list[nCnt];
			ante = info.nMoney;
			if(null != pMoney) {
				pMoney = info.szANTE;
			}
		}
		
		return ante;
	}
	
	// MONEY > INDEX
	public int check_Ante_char(int nLv, ref string pMoney) {
		if(-1 == nLv) { return 0; }
		// Exact string match against the stored display text. No match, a missing level and a
		// match at position 0 all return 0.
		int index = 0;
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				if(list[i].szANTE == pMoney) {
					index = i;
					break;
				}
			}
		}
		
		return index;
	}
	
	// GET DEFAULT (LEVEL)
	public long get_Default() {
		// Returns the amount of the first entry flagged as default, or 0 if the level is unset,
		// missing or has no default.
		if(-1 == _nChLevel) { return 0; }
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				if(true == list[i].bDefault) {
					return list[i].nMoney;
				}
			}
		}
		
		return 0;
	}
	
	public long get_Default(int nLv) {
		if(-1 == nLv) { return 0; }
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				if(true == list[i].bDefault) {
					return list[i].nMoney;
				}
			}
		}
		
		return 0;
	}
	
	// CHECK ENTRY (보유금 체크)
	public bool check_entry(int nLv, long nMoney, long nAnte) {
		// Only the first entry whose amount equals nAnte is tested, and the loop stops there. A
		// bound of 1 means that side is open. With min 10000 and max 50000, a balance of 10000
		// enters and 50000 does not. With max 1, any balance of at least 10000 enters, and with
		// both set to 1 anyone enters.
		bool bIsEntry = false;
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				_ANTE info = list[i];
				if (nAnte == info.nMoney) {
					// [普　　　　]유저들 대화방이고, 최대 최소값이 다 정해져있는거
					if(1 != info.nMIN && 1 != info.nMAX) {
						// The lower bound is inclusive and the upper bound exclusive.
						if(nMoney >= info.nMIN && nMoney < info.nMAX) {
							bIsEntry = true;
						}
					}
					// [無制限]최소값, 최대값에 1이 들어가 있을 때
					else if(1 == info.nMIN && 1 == info.nMAX) {
						bIsEntry = true;
					}
					// [~　以下]최소값이 1일 때
					else if(1 == info.nMIN && nMoney < info.nMAX) {
						bIsEntry = true;
					}
					// [　　　　～]최대값이 1일 때,
					else if(nMoney >= info.nMIN && 1 == info.nMAX) {
						bIsEntry = true;
					}
					
					break;
				}
			}
		}
		
		return bIsEntry;
	}
	
	public bool check_entry(long nMoney, long nAnte) {
		// Same rules as the level overload, applied to the level set by setLevel. An unset level
		// gives false.
		if(-1 == _nChLevel) { return false; }
		bool bIsEntry = false;
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				_ANTE info = list[i];
				if (nAnte == info.nMoney) {
					// 一般　　　　ユーザーたちのチャットルームで、最大、最小値が全部決まっているもの
					if (1 != info.nMIN && 1 != info.nMAX)
					{
						if (nMoney >= info.nMIN && nMoney < info.nMAX)
						{
							bIsEntry = true;
						}
					}
					else if(1 == info.nMIN && 1 == info.nMAX) {
						bIsEntry = true;
					}
					// [～　以下]最小値が1である時
					else if(1 == info.nMIN && nMoney < info.nMAX) {
						bIsEntry = true;
					}
					// [　　　　～]最大値が1である時
					else if(nMoney >= info.nMIN && 1 == info.nMAX) {
						bIsEntry = true;
					}
					
					break;
				}
			}
		}
		
		return bIsEntry;
	}
	
	// CHECK ENTRY (체널 입장 한계 체크)
	public bool check_entry_chlevel(int nLv, long nMoney) {
		// Channel bounds are read from the first entry only, since set_ChLevel_Limit writes the
		// same pair to every entry of a level. An empty or missing level gives false. If the
		// bounds were never set they stay 0 and 0, so the first branch needs money >= 0 and < 0,
		// and no balance enters.
		bool bIsEntry = false;
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list && 0 < list.Count) {
			_ANTE info = list[0];
			// [普　　　　]유저들 대화방이고, 최대 최소값이 다 정해져있는거
			if(1 != info.nCH_MIN && 1 != info.nCH_MAX) {
				if(nMoney >= info.nCH_MIN && nMoney < info.nCH_MAX) {
					bIsEntry = true;
				}
			}
			// [無制限]최소값, 최대값에 1이 들어가 있을 때
			else if(1 == info.nCH_MIN && 1 == info.nCH_MAX) {
				bIsEntry = true;
			}
			// [~　以下]최소값이 1일 때
			else if(1 == info.nCH_MIN && nMoney < info.nCH_MAX) {
				bIsEntry = true;
			}
			// [　　　　～]최대값이 1일 때,
			else if(nMoney >= info.nCH_MIN && 1 == info.nCH_MAX) {
				bIsEntry = true;
			}
		}
		
		return bIsEntry;
	}
	
	public bool check_entry_chlevel(long nMoney) {
		if(-1 == _nChLevel) { return false; }
		bool bIsEntry = false;
		List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
		if(null != list && 0 < list.Count) {
			_ANTE info = list[0];
			// 一般　　　　ユーザーたちのチャットルームで、最大、最小値が全部決まっているもの
			if (1 != info.nCH_MIN && 1 != info.nCH_MAX)
			{
				if (nMoney >= info.nCH_MIN && nMoney < info.nCH_MAX)
				{
					bIsEntry = true;
				}
			}
			// ［無制限］　最小値、最大値に１が入っている場合
			else if(1 == info.nCH_MIN && 1 == info.nCH_MAX) {
				bIsEntry = true;
			}
			// ［～　以下］　最小値が１の場合
			else if(1 == info.nCH_MIN && nMoney < info.nCH_MAX) {
				bIsEntry = true;
			}
			// ［　　　　～］　最大値が１の場合
			else if(nMoney >= info.nCH_MIN && 1 == info.nCH_MAX) {
				bIsEntry = true;
			}
		}
		
		return bIsEntry;
	}
	
	// GET INDEX
	public int get_index(int nLv, long nAnte) {
		// Returns the position of the first entry with this amount in the level's list, or -1.
		if(-1 != nLv) {
			List<_ANTE> list = find_Ante(_mpANTE, nLv);
			if(null != list) {
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return i;
					}
				}
			}
		}
		
		return -1;
	}
	
	// GET INDEX (LEVEL)
	public int get_index(long nAnte) {
		
		if(-1 != _nChLevel) {
			List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
			if(null != list) {
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return i;
					}
				}
			}
		}
		else {
			// With no level set, levels are scanned in insertion order and the position within the
			// first level that holds the amount is returned. It is not a position counted across
			// all levels.
			for(int m=0; m<_mpANTE.Count; m++) {
				List<_ANTE> list = _mpANTE[m]._lANTE;
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return i;
					}
				}
			}
		}
		
		return -1;
	}
	
	// GET INDEX
	public int get_IDX(int nLv, long nAnte) {
		// Like get_index, but returns the entry's stored id, which can differ from its position.
		// For example, an explicit id 7 on the first entry returns 7, not 0.
		if(-1 != nLv) {
			List<_ANTE> list = find_Ante(_mpANTE, nLv);
			if(null != list) {
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return info.nIDX;
					}
				}
			}
		}
		
		return -1;
	}
	
	// GET INDEX (LEVEL)
	public int get_IDX(long nAnte) {
		if(-1 != _nChLevel) {
			List<_ANTE> list = find_Ante(_mpANTE, _nChLevel);
			if(null != list) {
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return info.nIDX;
					}
				}
			}
		}
		else {
			// With no level set, the first match across all levels in insertion order wins.
			for(int m=0; m<_mpANTE.Count; m++) {
				List<_ANTE> list = _mpANTE[m]._lANTE;
				for(int i=0; i<list.Count; i++) {
					_ANTE info = list[i];
					if (nAnte == info.nMoney) {
						return info.nIDX;
					}
				}
			}
		}
		
		return -1;
	}
	
	// GET INFO
	public bool get_info(
		int nLv, int nIndex, 
		ref long nMoney, ref long nMIN, ref long nMAX,
		ref int nAnteX, ref int bDef, ref int nIdx
	) {
		if(-1 == nLv) { return false; }
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			int cnt = list.Count;
			// Out-of-range indexes are rejected before any read, and the outputs are written only
			// on success.
			if(0 > nIndex || cnt <= nIndex) {
				return false;
			}
			_ANTE info = list[nIndex];
			if(null != info) {
				nMoney = info.nMoney;
				nMIN = info.nMIN;
				nMAX = info.nMAX;
				nAnteX = info.nAnteX;
				// The flag leaves as 1 or 0 because the output is an int.
				bDef = (info.bDefault ? 1 : 0);
				nIdx = info.nIDX;
				return true;
			}
		}
		
		return false;
	}
	
	// GET INFO
	public bool get_info(
		int nLv, int nIndex, 
		ref int nHiMoney, ref int nLoMoney,
		ref int nHiMIN, ref int nLoMIN,
		ref int nHiMAX, ref int nLoMAX,
		ref int nAnteX, ref int bDef, ref int nIdx
	) {
		if(-1 == nLv) { return false; }
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			int cnt = list.Count;
			if(0 > nIndex || cnt <= nIndex) {
				return false;
			}
			_ANTE info = list[nIndex];
			if(null != info) {
				// Splits each amount at 100,000,000, so 1,250,000,000 gives high 12 and low
				// 50,000,000. Integer division truncates toward zero, so a negative amount gives
				// two non-positive parts.
				nHiMoney = (int)(info.nMoney / 100000000);
				nLoMoney = (int)(info.nMoney % 100000000);
				nHiMIN = (int)(info.nMIN / 100000000);
				nLoMIN = (int)(info.nMIN % 100000000);
				nHiMAX = (int)(info.nMAX / 100000000);
				nLoMAX = (int)(info.nMAX % 100000000);
				nAnteX = info.nAnteX;
				bDef = (info.bDefault ? 1 : 0);
				nIdx = info.nIDX;
				return true;
			}
		}
		
		return false;
	}
	
	// ANTE LIMIT
	public bool set_ChLevel_Limit(
		int nLv, 
		int nHiMIN, int nLoMIN, 
		int nHiMAX, int nLoMAX
	) {
		if(-1 == nLv) { return false; }
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			int cnt = list.Count;
			// Every entry of the level gets the same channel bounds, and a missing level changes
			// nothing. The method returns false on every path, so the result does not show whether
			// bounds were set.
			for(int i=0; i<cnt; i++) {
				_ANTE info = list[i];
				if(null != info) {
					info.nCH_MIN = gPTBuffer.__INT64(nHiMIN, nLoMIN);
					info.nCH_MAX = gPTBuffer.__INT64(nHiMAX, nLoMAX);
				}
			}
		}
		
		return false;
	}
	
	public bool set_ChLevel_Limit(
		int nLv, 
		long nMIN, long nMAX
	) {
		if(-1 == nLv) { return false; }
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			int cnt = list.Count;
			for(int i=0; i<cnt; i++) {
				_ANTE info = list[i];
				if(null != info) {
					info.nCH_MIN = nMIN;
					info.nCH_MAX = nMAX;
				}
			}
		}
		
		return false;
	}
	
	// GET ANTEX
	public bool is_AnteX(int nLv, long nAnte, int nMulti) {
		bool bIsAnteX = false;
		
		if(-1 == nLv) { return bIsAnteX; }
		
		List<_ANTE> list = find_Ante(_mpANTE, nLv);
		if(null != list) {
			for(int i=0; i<list.Count; i++) {
				_ANTE info = list[i];
				if(nAnte == info.nMoney) {
					// Only multipliers 2, 3 and 5 are recognised; any other nMulti leaves the
					// result false.
					if(2 == nMulti) {
						bIsAnteX = (2 == info.nAnteX);
					}
					else if(3 == nMulti) {
						bIsAnteX = (3 == info.nAnteX);
					}
					else if(5 == nMulti) {
						bIsAnteX = (5 == info.nAnteX);
					}
					// Stops at the first entry that matches both the amount and the multiplier.
					// Entries with the same amount but another multiplier do not end the search.
					if(bIsAnteX) break;
				}
			}
		}
		
		return bIsAnteX;
	
	}
	
	// ================================================================================================
	
	public class _ANTE
	{
		/// <summary>
		/// Id reported by get_IDX and get_info, either given to Add or taken from the running
		/// count.
		/// </summary>
		public int nIDX = 0;
		public long nMoney = 0;
		/// <summary>
		/// Per-stake money bounds tested by check_entry; a 1 on either side means there is no bound
		/// on that side.
		/// </summary>
		public long nMIN = 0, nMAX = 0;
		/// <summary>
		/// Channel-wide bounds, set only through set_ChLevel_Limit. They stay 0 until then.
		/// </summary>
		public long nCH_MIN = 0, nCH_MAX = 0;
		
		/// <summary>
		/// Stake multiplier compared by is_AnteX.
		/// </summary>
		public int nAnteX = 1;
		public bool bDefault = false;
		
		public string szANTE = string.Empty;
	}
	
	// CHANNEL LEVEL
	public class _ANTE_MAP
	{
		/// <summary>
		/// Level key matched by find_Ante; Add keeps it unique.
		/// </summary>
		public int nLv;
		/// <summary>
		/// Entries in Add order. The positions used by getAnte, get_index and get_info index this
		/// list.
		/// </summary>
		public List<_ANTE> _lANTE = new List<_ANTE>();
	}
	
}
