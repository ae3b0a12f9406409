/*
 * Packet classes for a socket protocol. Each S_ class holds request fields that the caller sets,
 * and its send() writes them with PKMAKER.make_* in a fixed order before passing the bytes to
 * GameSocket.WritePacket under its ePACKETIDX value. Each R_ class decodes a reply in its
 * constructor, reading fields from the ByteBuffer[] with PKMAKER.get_* in the order the server
 * wrote them, so one misordered read shifts every later field. Lists arrive as a count read with
 * get_Long, followed by that many entries, each filled by the entry type's own set(). clear()
 * resets scalars to zero or empty strings, calls clear() on nested records and empties lists.
 */
using System.Collections.Generic;

/// <summary>
/// Reply to a pet mix request, decoded entirely in the constructor: success flag, resulting pet,
/// the full owned-pet list, then coins as two ints.
/// </summary>
public class R_INFO_PETMIXREQ_R
{
	public int nISSUCCESS;	// 펫 합성 요청에 따른 결과 ( 0 : 실패 / 1 : 성공 )
	public stINFO_PETRESULT_R stRESULTPET;   // 합성 결과로 나온 펫
	public List<stINFO_PET_R> lPETLIST;	// 유저가 가지고 있는 펫 리스트
	/// <summary>
	/// The coin total arrives as two separate ints, _H read before _L; nothing in this class
	/// combines them.
	/// </summary>
	public int nCOIN_H;
	public int nCOIN_L;
	
	/// <summary>
	/// The read order is byte flag, result pet record, count-prefixed pet list, then the two coin
	/// ints; it must match the server's layout because the buffer is consumed in sequence.
	/// </summary>
	public R_INFO_PETMIXREQ_R(ByteBuffer[] bBuffer)
	{
		// The flag is read with get_Byte while counts and coins use get_Long; swapping the reader
		// would misalign everything after it.
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		
		stRESULTPET = new stINFO_PETRESULT_R();
		// set() consumes the pet record's own fields from the same buffer, so it must run before
		// the list count is read.
		stRESULTPET.set (bBuffer);
		
		int count = 0;
		
		lPETLIST = new List<stINFO_PET_R>();
		// A count of zero or below leaves the list empty because the loop never runs; with a count
		// of 3, three pet records are read back to back before the coin fields.
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
            stINFO_PET_R addData = new stINFO_PET_R();
			addData.set(bBuffer);
			lPETLIST.Add(addData);
		}
		
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		
	}
	
	~R_INFO_PETMIXREQ_R()
	{
	}
	
	/// <summary>
	/// Calls clear() on every pet entry, then empties the list and zeroes the flag and coin fields.
	/// </summary>
	public void clear()
	{
		nISSUCCESS = 0;
		stRESULTPET.clear();
		for(int i = 0; i < lPETLIST.Count; i++)
		{
			stINFO_PET_R delData = lPETLIST[i];
			delData.clear();
		}
		lPETLIST.Clear();
		
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
}

/// <summary>
/// Item purchase request: the caller fills the fields after construction, then calls send().
/// </summary>
public class S_INFO_ITEMBUYREQ_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nITEMCODE;
	
	/// <summary>
	/// Defaults are empty strings and zeros, and send() writes them as they are if the caller
	/// leaves any unset.
	/// </summary>
	public S_INFO_ITEMBUYREQ_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nITEMCODE = 0;
		
	}
	
	/// <summary>
	/// The write order is ID, SID, language, game code, item code; this order is the packet layout,
	/// so reordering these lines changes what the server reads.
	/// </summary>
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		// nLANG goes out through make_Byte while the item code uses make_Long.
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		PKMAKER.make_Long(buffer, nITEMCODE);
		
		// A new ByteBuffer is built on each call, so send() can be called again after changing
		// fields; the buffer's array and _nAddPos are passed along with the packet index.
		GameSocket.WritePacket ((int)IK.S_INFO_ITEMBUYREQ_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_ITEMBUYREQ_R()
	{
	}
	
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nITEMCODE = 0;
	}
}

/// <summary>
/// Reply to an item purchase: the on-sale item list followed by the coin pair.
/// </summary>
public class R_INFO_ITEMBUYREQ_R
{
	public List<stINFO_GAMEITEM_R> lITEMS;			// 판매중인 아이템 리스트
	public int nCOIN_H;
	public int nCOIN_L;
	
	/// <summary>
	/// Uses the same count-then-entries pattern; an empty list is a count of zero and is still
	/// followed by the two coin ints.
	/// </summary>
	public R_INFO_ITEMBUYREQ_R(ByteBuffer[] bBuffer)
	{
		int count = 0;
		
		lITEMS = new List<stINFO_GAMEITEM_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_GAMEITEM_R addData = new stINFO_GAMEITEM_R();
			addData.set(bBuffer);
			lITEMS.Add(addData);
		}
		
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		
	}
	
	~R_INFO_ITEMBUYREQ_R()
	{
	}
	
	public void clear()
	{
		for(int i = 0; i < lITEMS.Count; i++)
		{
			stINFO_GAMEITEM_R delData = lITEMS[i];
			delData.clear();
		}
		lITEMS.Clear();
		
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
}

/// <summary>
/// Round start request; it matches the purchase request except that the last field is a device type
/// instead of an item code.
/// </summary>
public class S_INFO_GAMESTART_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nDEVICETYPE;			// 1 : PC / 2 : MOBILE / 3 : OCULUS
	
	public S_INFO_GAMESTART_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nDEVICETYPE = 0;
		
	}
	
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		// The device type is written with make_Byte; the field comment gives values 1 to 3, and 0
		// is the unset default.
		PKMAKER.make_Byte(buffer, nDEVICETYPE);
		
		GameSocket.WritePacket ((int)IK.S_INFO_GAMESTART_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_GAMESTART_R()
	{
	}
	
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nDEVICETYPE = 0;
	}
}

/// <summary>
/// Round setup reply: the player's fleet record, six count-prefixed tables, then the game index
/// pair, play counters and a month string.
/// </summary>
public class R_INFO_GAMESTART_R
{
	public stINFO_GAMEFLEETINFO_R stMYFLEET;							// 금일 게임진행을 위한 유저 함대정보
	public List<stINFO_MONSTERINFO_R> lMONSTERDATA;			// 몬스터 정보
	public List<stINFO_DROPITEMDATA_R> lDROPITEMDATA;			// 드랍됏으 아이템 정보
	public List<stINFO_MOVESPDDATA_R> lMOVESPDDATA;			// 속도 정보
	public List<stINFO_SCOREMULTIDATA_R> lMULTIPLEDATA;		// 스코어 배율 정보
	public List<stINFO_FEVERINFO_R> lFEVERDATA;					// 피버 정보
	public List<stINFO_GAMEITEM_R> lUSINGITEM;					// 유저가 사용중인 아이템 정보
	public int nGAMEIDX_H;												// 게임 고유 번호 ( 높은 바이트 )
	public int nGAMEIDX_L;												// 게임 고유 번호 ( 낮은 바이트 )
	public int nMAXGAMECNT;											// 하루 최대 플레이 가능 횟수
	public int nCURGAMECNT;												// 현재 플레이한 횟수
	public string szMONTH;
	
	/// <summary>
	/// Tables are read as monsters, drops, move speeds, score multipliers, fever and items in use,
	/// each with its own get_Long count; with two monsters and zero drops, the lists get lengths 2
	/// and 0, and the move speed count is read right after the drop count.
	/// </summary>
	public R_INFO_GAMESTART_R(ByteBuffer[] bBuffer)
	{
		stMYFLEET = new stINFO_GAMEFLEETINFO_R();
		stMYFLEET.set (bBuffer);
		
		int count = 0;
		
		lMONSTERDATA = new List<stINFO_MONSTERINFO_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_MONSTERINFO_R addData = new stINFO_MONSTERINFO_R();
			addData.set(bBuffer);
			lMONSTERDATA.Add(addData);
		}
		
		count = 0;
		
		lDROPITEMDATA = new List<stINFO_DROPITEMDATA_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_DROPITEMDATA_R addData = new stINFO_DROPITEMDATA_R();
			addData.set(bBuffer);
			lDROPITEMDATA.Add(addData);
		}
		
		count = 0;
		
		lMOVESPDDATA = new List<stINFO_MOVESPDDATA_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_MOVESPDDATA_R addData = new stINFO_MOVESPDDATA_R();
			addData.set(bBuffer);
			lMOVESPDDATA.Add(addData);
		}
		
		count = 0;
		
		lMULTIPLEDATA = new List<stINFO_SCOREMULTIDATA_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_SCOREMULTIDATA_R addData = new stINFO_SCOREMULTIDATA_R();
			addData.set(bBuffer);
			lMULTIPLEDATA.Add(addData);
		}
		
		count = 0;
		
		lFEVERDATA = new List<stINFO_FEVERINFO_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_FEVERINFO_R addData = new stINFO_FEVERINFO_R();
			addData.set(bBuffer);
			lFEVERDATA.Add(addData);
		}
		
		count = 0;
		
		lUSINGITEM = new List<stINFO_GAMEITEM_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
			stINFO_GAMEITEM_R addData = new stINFO_GAMEITEM_R();
			addData.set(bBuffer);
			lUSINGITEM.Add(addData);
		}
		
		// This scalar tail is read after all six lists, so a miscount in any earlier list also
		// corrupts these values.
		nGAMEIDX_H = PKMAKER.get_Long(bBuffer);
		nGAMEIDX_L = PKMAKER.get_Long(bBuffer);
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		// szMONTH is the final field; S_INFO_GAMERESULT2_R also ends with a month string.
		szMONTH = PKMAKER.get_String(bBuffer);
	}
	
	~R_INFO_GAMESTART_R()
	{
	}
	
	/// <summary>
	/// Clears the fleet record and every entry of each table, empties the lists, then resets the
	/// scalars, with szMONTH set back to an empty string.
	/// </summary>
	public void clear()
	{
		stMYFLEET.clear();
		for(int i = 0; i < lMONSTERDATA.Count; i++)
		{
			stINFO_MONSTERINFO_R delData = lMONSTERDATA[i];
			delData.clear();
		}
		lMONSTERDATA.Clear();
		
		for(int i = 0; i < lDROPITEMDATA.Count; i++)
		{
			stINFO_DROPITEMDATA_R delData = lDROPITEMDATA[i];
			delData.clear();
		}
		lDROPITEMDATA.Clear();
		
		for(int i = 0; i < lMOVESPDDATA.Count; i++)
		{
			stINFO_MOVESPDDATA_R delData = lMOVESPDDATA[i];
			delData.clear();
		}
		lMOVESPDDATA.Clear();
		
		for(int i = 0; i < lMULTIPLEDATA.Count; i++)
		{
			stINFO_SCOREMULTIDATA_R delData = lMULTIPLEDATA[i];
			delData.clear();
		}
		lMULTIPLEDATA.Clear();
		
		for(int i = 0; i < lFEVERDATA.Count; i++)
		{
			stINFO_FEVERINFO_R delData = lFEVERDATA[i];
			delData.clear();
		}
		lFEVERDATA.Clear();
		
		for(int i = 0; i < lUSINGITEM.Count; i++)
		{
			stINFO_GAMEITEM_R delData = lUSINGITEM[i];
			delData.clear();
		}
		lUSINGITEM.Clear();
		
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		szMONTH = string.Empty;
    }
}

/// <summary>
/// End-of-round report: identity fields followed by eight ints, all written with make_Long.
/// </summary>
public class S_INFO_GAMERESULT_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nGAMEIDX_H;					// 게임 고유 번호 ( 높은 바이트 )
	public int nGAMEIDX_L;					// 게임 고유 번호 ( 낮은 바이트 )
	public int nKILLSCORE;					// 킬스코어
	public int nGETCOIN;					// 획득 코인
	public int nROTATIONCNT;				// 회전수
	public int nKILLCNTTOTAL;				// 전체 몹 죽인 수
	public int nPAUSETIME;					// 멈춘 시간
	public int nKILLBONUS;					// 연사 보너스 횟수
	
	public S_INFO_GAMERESULT_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nKILLSCORE = 0;
		nGETCOIN = 0;
		nROTATIONCNT = 0;
		nKILLCNTTOTAL = 0;
		nPAUSETIME = 0;
		nKILLBONUS = 0;
		
	}
	
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		// The game index goes out as two ints, _H before _L, in the same order that
		// R_INFO_GAMESTART_R reads its pair.
		PKMAKER.make_Long(buffer, nGAMEIDX_H);
		PKMAKER.make_Long(buffer, nGAMEIDX_L);
		PKMAKER.make_Long(buffer, nKILLSCORE);
		PKMAKER.make_Long(buffer, nGETCOIN);
		PKMAKER.make_Long(buffer, nROTATIONCNT);
		PKMAKER.make_Long(buffer, nKILLCNTTOTAL);
		PKMAKER.make_Long(buffer, nPAUSETIME);
		PKMAKER.make_Long(buffer, nKILLBONUS);
		
		// Sent under the S_INFO_GAMERESULT_R index; the variant with a trailing month string uses
		// S_INFO_GAMERESULT2_R.
		GameSocket.WritePacket ((int)IK.S_INFO_GAMERESULT_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_GAMERESULT_R()
	{
	}
	
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nKILLSCORE = 0;
		nGETCOIN = 0;
		nROTATIONCNT = 0;
		nKILLCNTTOTAL = 0;
		nPAUSETIME = 0;
		nKILLBONUS = 0;
		
	}
}

/// <summary>
/// Score breakdown reply: sixteen scalars, then the owned-pet list.
/// </summary>
public class R_INFO_GAMERESULT_R
{
	public int nCURCOIN_H;									// 총 보유 코인 수량 ( 높은 바이트 )
	public int nCURCOIN_L;									// 총 보유 코인 수량 ( 낮은 바이트 )
	public int nCURGAMEMONEY_H;							// 현재 보유 게임 머니 수량 ( 높은 바이트 )
	public int nCURGAMEMONEY_L;							// 현재 보유 게임 머니 수량 ( 낮은 바이트 )
	public int nMAXGAMECNT;								// 하루 최대 플레이 가능 횟수
	public int nCURGAMECNT;									// 현재 플레이한 횟수
	public int nCHARGETIME;								// 게임 플레이 가능 회수 차기까지 남은 시간
	public int nROTATIONCNT;								// 회전수
	public int nKILLSCORE;									// 킬스코어
	public int nKILLBONUSSCORE;						// 킬보너스스코어
	public int nROTATIONSCORE;							// 회전스코어
	public int nCOINSCORE;									// 코인스코어
	public int nRESULTSCORE;								// 결과스코어
	public int nGETCOIN;										// 획득코인
	public int nBESTSCORE;									// 퍼스트 베스트 스코어
	public int nISWEEKBEST;									// weekbest경신
	public List<stINFO_PET_R> lMYPET;					// 보유중인 펫 리스트
	
	/// <summary>
	/// Fifteen ints are read with get_Long, then the week-best flag with get_Byte, then the
	/// count-prefixed pet list; the flag is the only byte-width read before the list.
	/// </summary>
	public R_INFO_GAMERESULT_R(ByteBuffer[] bBuffer)
	{
		nCURCOIN_H = PKMAKER.get_Long(bBuffer);
		nCURCOIN_L = PKMAKER.get_Long(bBuffer);
		nCURGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nCURGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nCHARGETIME = PKMAKER.get_Long(bBuffer);
		nROTATIONCNT = PKMAKER.get_Long(bBuffer);
		nKILLSCORE = PKMAKER.get_Long(bBuffer);
		nKILLBONUSSCORE = PKMAKER.get_Long(bBuffer);
		nROTATIONSCORE = PKMAKER.get_Long(bBuffer);
		nCOINSCORE = PKMAKER.get_Long(bBuffer);
		nRESULTSCORE = PKMAKER.get_Long(bBuffer);
		nGETCOIN = PKMAKER.get_Long(bBuffer);
		nBESTSCORE = PKMAKER.get_Long(bBuffer);
		nISWEEKBEST = PKMAKER.get_Byte(bBuffer);
		
		int count = 0;
		
		lMYPET = new List<stINFO_PET_R>();
		count = PKMAKER.get_Long(bBuffer);
		for(int i = 0; i < count; i++)
		{
            stINFO_PET_R addData = new stINFO_PET_R();
			addData.set(bBuffer);
			lMYPET.Add(addData);
		}
		
	}
	
	~R_INFO_GAMERESULT_R()
	{
	}
	
	/// <summary>
	/// Resets all sixteen scalars to zero, clears each pet entry and empties the list.
	/// </summary>
	public void clear()
	{
		nCURCOIN_H = 0;
		nCURCOIN_L = 0;
		nCURGAMEMONEY_H = 0;
		nCURGAMEMONEY_L = 0;
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
		nROTATIONCNT = 0;
		nKILLSCORE = 0;
		nKILLBONUSSCORE = 0;
		nROTATIONSCORE = 0;
		nCOINSCORE = 0;
		nRESULTSCORE = 0;
		nGETCOIN = 0;
		nBESTSCORE = 0;
		nISWEEKBEST = 0;
		for(int i = 0; i < lMYPET.Count; i++)
		{
            stINFO_PET_R delData = lMYPET[i];
			delData.clear();
		}
		lMYPET.Clear();
		
	}
}

/// <summary>
/// Request for another player's info; unlike the other requests, it carries szREQID.
/// </summary>
public class S_INFO_USERINFOREQ_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szREQID;
	public string szGAMECODE;
	
	public S_INFO_USERINFOREQ_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szREQID = string.Empty;
		szGAMECODE = string.Empty;
		
	}
	
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		// szREQID is written between the language byte and the game code; keep this order when
		// adding fields.
		PKMAKER.make_String(buffer, szREQID);
		PKMAKER.make_String(buffer, szGAMECODE);
		
		GameSocket.WritePacket ((int)IK.S_INFO_USERINFOREQ_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_USERINFOREQ_R()
	{
	}
	
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szREQID = string.Empty;
		szGAMECODE = string.Empty;
	}
}

/// <summary>
/// Reply holding one user info record, filled by its own set() from the buffer.
/// </summary>
public class R_INFO_USERINFOREQ_R
{
	public stINFO_USERINFO_R stUSERINFO;                          // 유저 정보
	
	public R_INFO_USERINFOREQ_R(ByteBuffer[] bBuffer)
	{
		stUSERINFO = new stINFO_USERINFO_R();
		stUSERINFO.set (bBuffer);
	}
	
	~R_INFO_USERINFOREQ_R()
	{
	}
	
	public void clear()
	{
		stUSERINFO.clear();
	}
}

/// <summary>
/// Request for the player's own page; it carries only the shared identity fields: ID, SID, language
/// and game code.
/// </summary>
public class S_INFO_MYPAGEREQ_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
	public S_INFO_MYPAGEREQ_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		
	}
	
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		
		GameSocket.WritePacket ((int)IK.S_INFO_MYPAGEREQ_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_MYPAGEREQ_R()
	{
	}
	
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
	}
}

/// <summary>
/// Own-page reply built from four records in a row.
/// </summary>
public class R_INFO_MYPAGEREQ_R
{
	public stINFO_USERINFO_R stMYINFO;							// 유저 정보
	public stINFO_CASUALLEVEL stMYLEVEL;						// 캐쥬얼 모드 진행 정보
	public stINFO_USEROPTION stMYOPTION;						// 유저 옵션 정보
	public stINFO_PHOTOINFO stMYPHOTO;						// 유저 사진 정보
	
	/// <summary>
	/// Records are read as user info, casual level, options and photo; each set() consumes its
	/// share of the buffer, so this sequence must match the server's.
	/// </summary>
	public R_INFO_MYPAGEREQ_R(ByteBuffer[] bBuffer)
	{
		stMYINFO = new stINFO_USERINFO_R();
		stMYINFO.set (bBuffer);
		
		stMYLEVEL = new stINFO_CASUALLEVEL();
		stMYLEVEL.set (bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set (bBuffer);
		
		stMYPHOTO = new stINFO_PHOTOINFO();
		stMYPHOTO.set (bBuffer);
	}
	
	~R_INFO_MYPAGEREQ_R()
	{
	}
	
	/// <summary>
	/// Hands off to each record's clear() and keeps the record objects in place.
	/// </summary>
	public void clear()
	{
		stMYINFO.clear();
		stMYLEVEL.clear();
		stMYOPTION.clear();
		stMYPHOTO.clear();
	}
}

/// <summary>
/// Second result report format: the same fields and order as S_INFO_GAMERESULT_R, with szMONTH
/// added at the end.
/// </summary>
public class S_INFO_GAMERESULT2_R
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nGAMEIDX_H;					// 게임 고유 번호 ( 높은 바이트 )
	public int nGAMEIDX_L;					// 게임 고유 번호 ( 낮은 바이트 )
	public int nKILLSCORE;					// 킬스코어
	public int nGETCOIN;					// 획득 코인
	public int nROTATIONCNT;				// 회전수
	public int nKILLCNTTOTAL;				// 전체 몹 죽인 수
	public int nPAUSETIME;					// 멈춘 시간
	public int nKILLBONUS;					// 연사 보너스 횟수
	public string szMONTH;
	
	public S_INFO_GAMERESULT2_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nKILLSCORE = 0;
		nGETCOIN = 0;
		nROTATIONCNT = 0;
		nKILLCNTTOTAL = 0;
		nPAUSETIME = 0;
		nKILLBONUS = 0;
		szMONTH = string.Empty;
		
	}
	
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		PKMAKER.make_Long(buffer, nGAMEIDX_H);
		PKMAKER.make_Long(buffer, nGAMEIDX_L);
		PKMAKER.make_Long(buffer, nKILLSCORE);
		PKMAKER.make_Long(buffer, nGETCOIN);
		PKMAKER.make_Long(buffer, nROTATIONCNT);
		PKMAKER.make_Long(buffer, nKILLCNTTOTAL);
		PKMAKER.make_Long(buffer, nPAUSETIME);
		PKMAKER.make_Long(buffer, nKILLBONUS);
		// The month string is the only added field and comes last, after the kill bonus count.
		PKMAKER.make_String(buffer, szMONTH);
		
		GameSocket.WritePacket ((int)IK.S_INFO_GAMERESULT2_R, buffer.array (), buffer._nAddPos);
	}
	
	~S_INFO_GAMERESULT2_R()
	{
	}
	
	/// <summary>
	/// Resets every field, szMONTH included, to the constructor's defaults.
	/// </summary>
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nKILLSCORE = 0;
		nGETCOIN = 0;
		nROTATIONCNT = 0;
		nKILLCNTTOTAL = 0;
		nPAUSETIME = 0;
		nKILLBONUS = 0;
		szMONTH = string.Empty;
		
	}
}
