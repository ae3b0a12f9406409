/*
 * Defines the records the casual game client and server exchange. Each record has three methods:
 * set fills its fields from a ByteBuffer array through PKMAKER reads, get writes the same fields
 * into a ByteBuffer through PKMAKER writes, and clear resets them to zero or empty strings. set
 * and get visit the fields in one fixed order, and that order, together with each field's width
 * (string, byte or long), is the wire layout. A change to one method must therefore be mirrored in
 * the other. The fleet record nests a ship and a count-prefixed list of pets, and each pet or pet
 * result nests its own count-prefixed ability list, so reading walks that tree depth first.
 */
using UnityEngine;
using System.Collections.Generic;

//-------------------------------------------------------------------------------------------------
// 플레이 물품 정보.
public class stINFO_GAMEITEM
{
	public	string								szCODE;												/// 물품코드.
	public	int									nITEMTYPE;											/// 타입.
	public	int									nITEMVALUE_H;										/// 사용가능값(nITEMTYPE이 파워업인경우는 파워업 수치)
	public	int									nITEMVALUE_L;										/// 사용가능값(nITEMTYPE이 파워업인경우는 파워업 수치)
	public	int									nPAYTYPE;											/// 결제타입.
	public	int									nPAYVALUE_H;										/// 가격(nPAYTYPE이 온캐시인경우는 오너캐시 수치)
	public	int									nPAYVALUE_L;										/// 가격(nPAYTYPE이 온캐시인경우는 오너캐시 수치)
	public	int									nPLATFORMTYPE;										/// 플랫폼타입.

	public stINFO_GAMEITEM()
	{
		szCODE = string.Empty;
		nITEMTYPE = 0;
		nITEMVALUE_H = 0;
		nITEMVALUE_L = 0;
		nPAYTYPE = 0;
		nPAYVALUE_H = 0;
		nPAYVALUE_L = 0;
		nPLATFORMTYPE = 0;
	}

	/// <summary>
	/// Empty finalizer: it frees nothing, and clear() is the way to reset a record for reuse.
	/// </summary>
	~stINFO_GAMEITEM()
	{
	}
	
	/// <summary>
	/// Reads in exactly the order and widths that get writes: string, byte, long, long, byte, long,
	/// long, byte. If one read is added, dropped or resized, every later field of the packet is
	/// taken from the wrong bytes.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		szCODE = PKMAKER.get_String(bBuffer);
		nITEMTYPE = PKMAKER.get_Byte(bBuffer);
		// The _H and _L values come off the wire as two separate long reads and stay two separate
		// ints; nothing in this record combines them.
		nITEMVALUE_H = PKMAKER.get_Long(bBuffer);
		nITEMVALUE_L = PKMAKER.get_Long(bBuffer);
		nPAYTYPE = PKMAKER.get_Byte(bBuffer);
		nPAYVALUE_H = PKMAKER.get_Long(bBuffer);
		nPAYVALUE_L = PKMAKER.get_Long(bBuffer);
		nPLATFORMTYPE = PKMAKER.get_Byte(bBuffer);
	}
	
	/// <summary>
	/// Takes a single buffer rather than the array set uses, and only reads the fields, so the
	/// record is unchanged after writing.
	/// </summary>
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szCODE);
		PKMAKER.make_Byte(bBuffer, nITEMTYPE);
		PKMAKER.make_Long(bBuffer, nITEMVALUE_H);
		PKMAKER.make_Long(bBuffer, nITEMVALUE_L);
		PKMAKER.make_Byte(bBuffer, nPAYTYPE);
		PKMAKER.make_Long(bBuffer, nPAYVALUE_H);
		PKMAKER.make_Long(bBuffer, nPAYVALUE_L);
		PKMAKER.make_Byte(bBuffer, nPLATFORMTYPE);
	}
	
	/// <summary>
	/// Puts every field back to the constructor's values so the same object can be filled again by
	/// set.
	/// </summary>
	public void clear()
	{
		szCODE = string.Empty;;
		nITEMTYPE = 0;
		nITEMVALUE_H = 0;
		nITEMVALUE_L = 0;
		nPAYTYPE = 0;
		nPAYVALUE_H = 0;
		nPAYVALUE_L = 0;
		nPLATFORMTYPE = 0;
	}
}


//-------------------------------------------------------------------------------------------------
// 게임 물품 정보.
public class stINFO_PLAYITEM
{
	public	string									szCODE;											/// 상세코드.
	public	string									szITEMNAME;										/// 이름.
	public	string									szITEMFUNC;										/// 기능설명.
	public	int										nCONSUMETYPE;									/// 사용가치.
	public	int										nCONSUMEVALUE;									/// 근거값.

	public stINFO_PLAYITEM()
	{
		szCODE = string.Empty;
		szITEMNAME = string.Empty;
		szITEMFUNC = string.Empty;
		nCONSUMETYPE = 0;
		nCONSUMEVALUE = 0;
	}

	~stINFO_PLAYITEM()
	{
	}
	
	/// <summary>
	/// Three strings in a row, then a byte-wide nCONSUMETYPE and a long-wide nCONSUMEVALUE. The
	/// strings must keep their order: they share a type, so a swap would still read without error
	/// and would only put the name and the function text in each other's fields.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		szCODE = PKMAKER.get_String(bBuffer);
		szITEMNAME = PKMAKER.get_String(bBuffer);
		szITEMFUNC = PKMAKER.get_String(bBuffer);
		nCONSUMETYPE = PKMAKER.get_Byte(bBuffer);
		nCONSUMEVALUE = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szCODE);
		PKMAKER.make_String(bBuffer, szITEMNAME);
		PKMAKER.make_String(bBuffer, szITEMFUNC);
		PKMAKER.make_Byte(bBuffer, nCONSUMETYPE);
		PKMAKER.make_Long(bBuffer, nCONSUMEVALUE);
	}
	
	public void clear()
	{
		szCODE = string.Empty;;
		szITEMNAME = string.Empty;;
		szITEMFUNC = string.Empty;;
		nCONSUMETYPE = 0;
		nCONSUMEVALUE = 0;;
	}
}


//-------------------------------------------------------------------------------------------------
// 장착아이템 정보.
public class stINFO_EQUIPPLAYITEM
{
	public	string									szCODE;											/// 상세코드.

	public stINFO_EQUIPPLAYITEM()
	{
		szCODE = string.Empty;
	}

	~stINFO_EQUIPPLAYITEM()
	{
	}
	
	/// <summary>
	/// The whole wire form is one PKMAKER string, so the read and the write are each a single call.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		szCODE = PKMAKER.get_String(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szCODE);
	}
	
	public void clear()
	{
		szCODE = string.Empty;;
	}
}



//-------------------------------------------------------------------------------------------------
// 점수정보.
public class stINFO_SCORELOG
{
	public	int										nBLOCKCNT;										/// 제거된 블럭 갯수.
	public	int										nCURCOMBO;										/// 현재 블럭 Combo 수.
	
	public stINFO_SCORELOG()
	{
		nBLOCKCNT = 0;
		nCURCOMBO = 0;
	}

	~stINFO_SCORELOG()
	{
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// Both counts travel byte-wide, unlike the long-wide counts in the pet records, and
		// nBLOCKCNT is read before nCURCOMBO on both sides.
		nBLOCKCNT = PKMAKER.get_Byte(bBuffer);
		nCURCOMBO = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nBLOCKCNT);
		PKMAKER.make_Byte(bBuffer, nCURCOMBO);
	}
	
	public void clear()
	{
		nBLOCKCNT = 0;
		nCURCOMBO = 0;
	}
}











#region stINFO_GIFTIDX.
public class stINFO_GIFTIDX
{
	public	int										nIDX_H;											/// 선물 Table idx.
	public	int										nIDX_L;											/// 선물 Table idx.
	
	public stINFO_GIFTIDX()
	{
		nIDX_H = 0;
		nIDX_L = 0;
	}
	
	~stINFO_GIFTIDX()
	{
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// The index is two consecutive long reads, nIDX_H first, matching the write order in get
		// below.
		nIDX_H = PKMAKER.get_Long(bBuffer);
		nIDX_L = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Long(bBuffer, nIDX_H);
		PKMAKER.make_Long(bBuffer, nIDX_L);
	}
	
	public void clear()
	{
		nIDX_H = 0;
		nIDX_L = 0;
	}

}
#endregion


#region stINFO_CASUALGAMEITEM.


//-------------------------------------------------------------------------------------------------
public class stINFO_CASUALGAMEITEM
{
	public	string									szCODE;											/// 물품코드.
	public	int										nITEMTYPE;										/// 타입.
	public	int										nITEMVALUE_H;									/// 사용가능값(nITEMTYPE이 파워업인경우는 파워업 수치)
	public	int										nITEMVALUE_L;									/// 사용가능값(nITEMTYPE이 파워업인경우는 파워업 수치)
	public	int										nPAYTYPE;										/// 결제타입.
	public	int										nPAYVALUE_H;									/// 가격(nPAYTYPE이 온캐시인경우는 오너캐시 수치)
	public	int										nPAYVALUE_L;									/// 가격(nPAYTYPE이 온캐시인경우는 오너캐시 수치)
	public	int										nPLATFORMTYPE;									/// 플랫폼타입.
	public	int										nISSALE;										/// 세일여부.
	public	int										nSALEPERCENT;									/// 세일 퍼센트.(nISSALE이 1인경우만 적용)
	public	int										nSALEVALUE_H;									/// 세일가격(nISSALE:1이고 nPAYTYPE이 온캐시이면 세일 온캐시)
	public	int										nSALEVALUE_L;									/// 세일가격(nISSALE:1이고 nPAYTYPE이 온캐시이면 세일 온캐시)

	public stINFO_CASUALGAMEITEM()
	{
		szCODE = string.Empty;;
		nITEMTYPE = 0;
		nITEMVALUE_H = 0;
		nITEMVALUE_L = 0;
		nPAYTYPE = 0;
		nPAYVALUE_H = 0;
		nPAYVALUE_L = 0;
		nPLATFORMTYPE = 0;
		nISSALE = 0;
		nSALEPERCENT = 0;
		nSALEVALUE_H = 0;
		nSALEVALUE_L = 0;
	}

	~stINFO_CASUALGAMEITEM()
	{
	}
	
	/// <summary>
	/// The first eight reads match stINFO_GAMEITEM in order and width, and four sale reads follow
	/// (byte, byte, long, long). Bytes written for one of these two classes cannot be read by the
	/// other: this set consumes the four extra fields, and stINFO_GAMEITEM.set leaves them unread.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		szCODE = PKMAKER.get_String(bBuffer);
		nITEMTYPE = PKMAKER.get_Byte(bBuffer);
		nITEMVALUE_H = PKMAKER.get_Long(bBuffer);
		nITEMVALUE_L = PKMAKER.get_Long(bBuffer);
		nPAYTYPE = PKMAKER.get_Byte(bBuffer);
		nPAYVALUE_H = PKMAKER.get_Long(bBuffer);
		nPAYVALUE_L = PKMAKER.get_Long(bBuffer);
		nPLATFORMTYPE = PKMAKER.get_Byte(bBuffer);
		// nISSALE and nSALEPERCENT are byte-wide, while the sale price pair is long-wide like the
		// regular price pair.
		nISSALE = PKMAKER.get_Byte(bBuffer);
		nSALEPERCENT = PKMAKER.get_Byte(bBuffer);
		nSALEVALUE_H = PKMAKER.get_Long(bBuffer);
		nSALEVALUE_L = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szCODE);
		PKMAKER.make_Byte(bBuffer, nITEMTYPE);
		PKMAKER.make_Long(bBuffer, nITEMVALUE_H);
		PKMAKER.make_Long(bBuffer, nITEMVALUE_L);
		PKMAKER.make_Byte(bBuffer, nPAYTYPE);
		PKMAKER.make_Long(bBuffer, nPAYVALUE_H);
		PKMAKER.make_Long(bBuffer, nPAYVALUE_L);
		PKMAKER.make_Byte(bBuffer, nPLATFORMTYPE);
		PKMAKER.make_Byte(bBuffer, nISSALE);
		PKMAKER.make_Byte(bBuffer, nSALEPERCENT);
		PKMAKER.make_Long(bBuffer, nSALEVALUE_H);
		PKMAKER.make_Long(bBuffer, nSALEVALUE_L);
	}
	
	public void clear()
	{
		szCODE = string.Empty;;
		nITEMTYPE = 0;
		nITEMVALUE_H = 0;
		nITEMVALUE_L = 0;
		nPAYTYPE = 0;
		nPAYVALUE_H = 0;
		nPAYVALUE_L = 0;
		nPLATFORMTYPE = 0;
		nISSALE = 0;
		nSALEPERCENT = 0;
		nSALEVALUE_H = 0;
		nSALEVALUE_L = 0;
	}
}
#endregion


#region stINFO_CASUALSMSONCASH.
public class stINFO_CASUALSMSONCASH
{
	public	string									szSMSNUM;										/// sms번호.
	public	string									szSMSTEXT;										/// 문자내용.
	public	int										nSALEVALUE;										/// 할인수치.
	public	int										nONCASH;										/// 지불 온캐시.
	public	int										nHEARTVALUE;									/// 상품하트량.
	public	int										nCOINVALUE;										/// 상품코인량.
	public	string									szHEARTMSG;										/// 하트메세지.
	public	string									szCOINMSG;										/// 코인메세지.
	public	int										nHEART_ISSALE;									/// 세일여부.
	public	int										nHEART_SALEPERCENT;								/// 세일 퍼센트.(nHEART_ISSALE이 1인경우만 적용)
	public	int										nHEART_SALEVALUE_H;								/// 세일하트값.
	public	int										nHEART_SALEVALUE_L;								/// 세일하트값.
	public	int										nCOIN_ISSALE;									/// 세일여부.
	public	int										nCOIN_SALEPERCENT;								/// 세일 퍼센트.(nCOIN_ISSALE이 1인경우만 적용)
	public	int										nCOIN_SALEVALUE_H;								/// 세일코인값.
	public	int										nCOIN_SALEVALUE_L;								/// 세일코인값.

	public stINFO_CASUALSMSONCASH()
	{
		szSMSNUM = string.Empty;;
		szSMSTEXT = string.Empty;;;
		nSALEVALUE = 0;
		nONCASH = 0;
		nHEARTVALUE = 0;
		nCOINVALUE = 0;
		szHEARTMSG = string.Empty;;;
		szCOINMSG = string.Empty;;;
		nHEART_ISSALE = 0;
		nHEART_SALEPERCENT = 0;
		nHEART_SALEVALUE_H = 0;
		nHEART_SALEVALUE_L = 0;
		nCOIN_ISSALE = 0;
		nCOIN_SALEPERCENT = 0;
		nCOIN_SALEVALUE_H = 0;
		nCOIN_SALEVALUE_L = 0;
	}

	~stINFO_CASUALSMSONCASH()
	{
	}
	
	/// <summary>
	/// Layout: two strings, four longs, two strings, then a heart sale group and a coin sale group.
	/// Each sale group is byte, byte, long, long.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		szSMSNUM = PKMAKER.get_String(bBuffer);
		szSMSTEXT = PKMAKER.get_String(bBuffer);
		nSALEVALUE = PKMAKER.get_Long(bBuffer);
		nONCASH = PKMAKER.get_Long(bBuffer);
		nHEARTVALUE = PKMAKER.get_Long(bBuffer);
		nCOINVALUE = PKMAKER.get_Long(bBuffer);
		szHEARTMSG = PKMAKER.get_String(bBuffer);
		szCOINMSG = PKMAKER.get_String(bBuffer);
		// The heart and coin sale groups have the same shape, so only their heart-then-coin
		// position tells them apart on the wire; swapping the two blocks in one method alone would
		// still parse and silently exchange the values.
		nHEART_ISSALE = PKMAKER.get_Byte(bBuffer);
		nHEART_SALEPERCENT = PKMAKER.get_Byte(bBuffer);
		nHEART_SALEVALUE_H = PKMAKER.get_Long(bBuffer);
		nHEART_SALEVALUE_L = PKMAKER.get_Long(bBuffer);
		nCOIN_ISSALE = PKMAKER.get_Byte(bBuffer);
		nCOIN_SALEPERCENT = PKMAKER.get_Byte(bBuffer);
		nCOIN_SALEVALUE_H = PKMAKER.get_Long(bBuffer);
		nCOIN_SALEVALUE_L = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szSMSNUM);
		PKMAKER.make_String(bBuffer, szSMSTEXT);
		PKMAKER.make_Long(bBuffer, nSALEVALUE);
		PKMAKER.make_Long(bBuffer, nONCASH);
		PKMAKER.make_Long(bBuffer, nHEARTVALUE);
		PKMAKER.make_Long(bBuffer, nCOINVALUE);
		PKMAKER.make_String(bBuffer, szHEARTMSG);
		PKMAKER.make_String(bBuffer, szCOINMSG);
		PKMAKER.make_Byte(bBuffer, nHEART_ISSALE);
		PKMAKER.make_Byte(bBuffer, nHEART_SALEPERCENT);
		PKMAKER.make_Long(bBuffer, nHEART_SALEVALUE_H);
		PKMAKER.make_Long(bBuffer, nHEART_SALEVALUE_L);
		PKMAKER.make_Byte(bBuffer, nCOIN_ISSALE);
		PKMAKER.make_Byte(bBuffer, nCOIN_SALEPERCENT);
		PKMAKER.make_Long(bBuffer, nCOIN_SALEVALUE_H);
		PKMAKER.make_Long(bBuffer, nCOIN_SALEVALUE_L);
	}
	
	public void clear()
	{
		szSMSNUM = string.Empty;;
		szSMSTEXT = string.Empty;;;
		nSALEVALUE = 0;
		nONCASH = 0;
		nHEARTVALUE = 0;
		nCOINVALUE = 0;
		szHEARTMSG = string.Empty;;;
		szCOINMSG = string.Empty;;;
		nHEART_ISSALE = 0;
		nHEART_SALEPERCENT = 0;
		nHEART_SALEVALUE_H = 0;
		nHEART_SALEVALUE_L = 0;
		nCOIN_ISSALE = 0;
		nCOIN_SALEPERCENT = 0;
		nCOIN_SALEVALUE_H = 0;
		nCOIN_SALEVALUE_L = 0;
	}
}

#endregion
























#region stINFO_PETABILITY_R.
public class stINFO_PETABILITY_R
{
	public	int										nCODE;											/// 코드.
	public	int										nVAL_VALUE;										/// 능력치.
	
	public stINFO_PETABILITY_R()
	{
		nCODE = 0;
		nVAL_VALUE = 0;
	}

	~stINFO_PETABILITY_R()
	{
	}
	
	/// <summary>
	/// Each ability is one byte read for nCODE followed by one long read for nVAL_VALUE. The pet
	/// records read these back to back, one per counted entry.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		nCODE = PKMAKER.get_Byte(bBuffer);
		nVAL_VALUE = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nCODE);
		PKMAKER.make_Long(bBuffer, nVAL_VALUE);
	}
	
	public void clear()
	{
		nCODE = 0;
		nVAL_VALUE = 0;
	}
}
#endregion

#region stINFO_SHIP_R.
public class stINFO_SHIP_R
{
	public	int										nCODE;											/// 코드.
	public	int										nPRICE_COIN;									/// 코인가격.
	public	int										nPRICE_CASH;									/// 캐쉬가격.
	public	int										nLEVEL;											/// 레벨.
	public	int										nISHAVE;										/// 보유유무.
	public	int										nISUSE;											/// 사용유무.
	public	int										nISRELAY;										/// 재활성유무(0안활성화, 1활성화).

	public stINFO_SHIP_R()
	{
		nCODE = 0;
		nPRICE_COIN = 0;
		nPRICE_CASH = 0;
		nLEVEL = 0;
		nISHAVE = 0;
		nISUSE = 0;
		nISRELAY = 0;
	}

	~stINFO_SHIP_R()
	{
	}
	
	/// <summary>
	/// The code and both prices are long-wide; the level and the three flags are byte-wide.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		nCODE = PKMAKER.get_Long(bBuffer);
		nPRICE_COIN = PKMAKER.get_Long(bBuffer);
		nPRICE_CASH = PKMAKER.get_Long(bBuffer);
		nLEVEL = PKMAKER.get_Byte(bBuffer);
		nISHAVE = PKMAKER.get_Byte(bBuffer);
		nISUSE = PKMAKER.get_Byte(bBuffer);
		nISRELAY = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Long(bBuffer, nCODE);
		PKMAKER.make_Long(bBuffer, nPRICE_COIN);
		PKMAKER.make_Long(bBuffer, nPRICE_CASH);
		PKMAKER.make_Byte(bBuffer, nLEVEL);
		PKMAKER.make_Byte(bBuffer, nISHAVE);
		PKMAKER.make_Byte(bBuffer, nISUSE);
		PKMAKER.make_Byte(bBuffer, nISRELAY);
	}
	
	public void clear()
	{
		nCODE = 0;
		nPRICE_COIN = 0;
		nPRICE_CASH = 0;
		nLEVEL = 0;
		nISHAVE = 0;
		nISUSE = 0;
		nISRELAY = 0;
	}
}


#endregion

#region stINFO_PET_R.
public class stINFO_PET_R
{
	/// <summary>
	/// Filled by set and emptied by clear. The constructor replaces the list created here with
	/// another empty one, so a new record always starts with no abilities.
	/// </summary>
	public	List<stINFO_PETABILITY_R>				lABILITY = new List<stINFO_PETABILITY_R>() ;	/// 능력치리스트.
	public	int										nTYPE;											/// 게임타입.
	public	int										nIDX_H;											/// 유저펫 Table idx.
	public	int										nIDX_L;											/// 유저펫 Table idx.
	public	int										nCODE;											/// 코드.
	public	int										nPRICE_COIN;									/// 코인가격.
	public	int										nPRICE_CASH;									/// 캐쉬가격.
	public	int										nLEVEL;											/// 레벨.
	public	int										nISHAVE;										/// 보유유무.
	public	int										nISUSE;											/// 사용유무.
	public	int										nPOS;											/// 위치.
	public	int										nCURKILLCNT;									/// 현재 Kill 수.
	public	int										nCURLVKILLCNT;									/// 해당 레벨의 현재 Kill 수.
	public	int										nNEXTLVKILLCNT;									/// 다음 레벨의 Kill 수.
	public	int										nISLEVELUP;										/// 레벨업 준비사태(1인경우 nCURLVKILLCNT가 nNEXTLVKILLCNT보다 크거나 같은경우).
	public	int										nGRADE;											/// 등급.

	public stINFO_PET_R()
	{
		lABILITY = new List<stINFO_PETABILITY_R>();
		nTYPE = 0;
		nIDX_H = 0;
		nIDX_L = 0;
		nCODE = 0;
		nPRICE_COIN = 0;
		nPRICE_CASH = 0;
		nLEVEL = 0;
		nISHAVE = 0;
		nISUSE = 0;
		nPOS = 0;
		nCURKILLCNT = 0;
		nCURLVKILLCNT = 0;
		nNEXTLVKILLCNT = 0;
		nISLEVELUP = 0;
		nGRADE = 0;
	}

	~stINFO_PET_R()
	{
	}
	
	/// <summary>
	/// Reads a long count, then that many abilities, then the pet's own fields. New abilities are
	/// added to whatever lABILITY already holds, so a reused record needs clear() first to hold
	/// only this packet's list.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		int iCnt = 0;
		// A count of zero or less runs the loop no times and leaves the list as it was. Example: a
		// count of 2 consumes one long, then byte+long and byte+long, and nTYPE is read from the
		// byte after them.
		iCnt = PKMAKER.get_Long(bBuffer);
		for ( int i = 0; i < iCnt; i++ )
		{
			// Each entry is a new object, so list items never share state with each other or with
			// earlier packets.
			stINFO_PETABILITY_R ability = new stINFO_PETABILITY_R();
			ability.set(bBuffer);
			lABILITY.Add(ability);
		}
		nTYPE = PKMAKER.get_Byte(bBuffer);
		nIDX_H = PKMAKER.get_Long(bBuffer);
		nIDX_L = PKMAKER.get_Long(bBuffer);
		nCODE = PKMAKER.get_Long(bBuffer);
		nPRICE_COIN = PKMAKER.get_Long(bBuffer);
		nPRICE_CASH = PKMAKER.get_Long(bBuffer);
		nLEVEL = PKMAKER.get_Byte(bBuffer);
		nISHAVE = PKMAKER.get_Byte(bBuffer);
		nISUSE = PKMAKER.get_Byte(bBuffer);
		nPOS = PKMAKER.get_Byte(bBuffer);
		nCURKILLCNT = PKMAKER.get_Long(bBuffer);
		nCURLVKILLCNT = PKMAKER.get_Long(bBuffer);
		nNEXTLVKILLCNT = PKMAKER.get_Long(bBuffer);
		nISLEVELUP = PKMAKER.get_Byte(bBuffer);
		nGRADE = PKMAKER.get_Byte(bBuffer);
	}
	
	/// <summary>
	/// Writes the list size first, so that set on the receiving side knows how many ability entries
	/// come before nTYPE. The count is taken once into iCnt, and the same value drives the loop.
	/// </summary>
	public void get(ByteBuffer bBuffer)
	{
		int iCnt = lABILITY.Count;
		PKMAKER.make_Long(bBuffer, iCnt);
		for ( int i = 0; i < iCnt; i++ )
		{
			stINFO_PETABILITY_R ability = lABILITY[i];
			ability.get(bBuffer);
		}
		PKMAKER.make_Byte(bBuffer, nTYPE);
		PKMAKER.make_Long(bBuffer, nIDX_H);
		PKMAKER.make_Long(bBuffer, nIDX_L);
		PKMAKER.make_Long(bBuffer, nCODE);
		PKMAKER.make_Long(bBuffer, nPRICE_COIN);
		PKMAKER.make_Long(bBuffer, nPRICE_CASH);
		PKMAKER.make_Byte(bBuffer, nLEVEL);
		PKMAKER.make_Byte(bBuffer, nISHAVE);
		PKMAKER.make_Byte(bBuffer, nISUSE);
		PKMAKER.make_Byte(bBuffer, nPOS);
		PKMAKER.make_Long(bBuffer, nCURKILLCNT);
		PKMAKER.make_Long(bBuffer, nCURLVKILLCNT);
		PKMAKER.make_Long(bBuffer, nNEXTLVKILLCNT);
		PKMAKER.make_Byte(bBuffer, nISLEVELUP);
		PKMAKER.make_Byte(bBuffer, nGRADE);
	}
	
	/// <summary>
	/// Clears each ability object before emptying the list. Any outside code still holding one of
	/// those objects will see zeros afterwards.
	/// </summary>
	public void clear()
	{
		for (int j=0; j<lABILITY.Count; j++)
		{
			stINFO_PETABILITY_R ability = lABILITY[j];
			ability.clear();
		}
		lABILITY.Clear();
		nTYPE = 0;
		nIDX_H = 0;
		nIDX_L = 0;
		nCODE = 0;
		nPRICE_COIN = 0;
		nPRICE_CASH = 0;
		nLEVEL = 0;
		nISHAVE = 0;
		nISUSE = 0;
		nPOS = 0;
		nCURKILLCNT = 0;
		nCURLVKILLCNT = 0;
		nNEXTLVKILLCNT = 0;
		nISLEVELUP = 0;
		nGRADE = 0;
	}
}
#endregion

#region stINFO_FLEETINFO_R.
public class stINFO_FLEETINFO_R
{
	/// <summary>
	/// Created here and again in the constructor. set fills this same ship object in place rather
	/// than replacing it, so references to stMYSHIP stay valid across reads.
	/// </summary>
	public	stINFO_SHIP_R							stMYSHIP = new stINFO_SHIP_R();					/// 유저배.
	public	List<stINFO_PET_R>						lMYPET = new List<stINFO_PET_R>();				/// 유저펫.

	public stINFO_FLEETINFO_R()
	{
		stMYSHIP = new stINFO_SHIP_R();
		lMYPET = new List<stINFO_PET_R>();
	}

	~stINFO_FLEETINFO_R()
	{
	}
	
	/// <summary>
	/// The ship's fixed-size fields come first, then a long pet count, then each pet with its
	/// nested ability list. Example: one pet with three abilities reads the ship, long 1, and then
	/// for that pet long 3, three byte+long pairs and the rest of the pet's fields.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		stMYSHIP.set(bBuffer);
		int iCnt = 0;
		// A count of zero or less reads no pets. Pets read here are added after any already in
		// lMYPET, so a reused record should be cleared first.
		iCnt = PKMAKER.get_Long(bBuffer);
		for ( int i = 0; i < iCnt; i++ )
		{
			stINFO_PET_R pet = new stINFO_PET_R();
			pet.set(bBuffer);
			lMYPET.Add(pet);
		}
	}
	
	/// <summary>
	/// Mirrors set: ship first, then the pet count, then each pet's full layout including its own
	/// ability count and entries.
	/// </summary>
	public void get(ByteBuffer bBuffer)
	{
		stMYSHIP.get(bBuffer);
		int iCnt = lMYPET.Count;
		PKMAKER.make_Long(bBuffer, iCnt);
		for ( int i = 0; i < iCnt; i++ )
		{
			stINFO_PET_R pet = lMYPET[i];
			pet.get(bBuffer);
		}
	}
	
	/// <summary>
	/// Resets the ship in place and clears each pet, which in turn clears that pet's abilities,
	/// before emptying lMYPET.
	/// </summary>
	public void clear()
	{
		stMYSHIP.clear();
		for (int j=0; j<lMYPET.Count; j++)
		{
			stINFO_PET_R pet = lMYPET[j];
			pet.clear();
		}
		lMYPET.Clear();
	}
}
#endregion

#region stINFO_GAMEITEM_R.
public class stINFO_GAMEITEM_R
{
	public	int										nTYPE;											/// 게임타입.
	public	int										nCODE;											/// 코드.
	public	int										nOWNCOUNT;										/// 보유수.
	public	int										nPRICE_COIN;									/// 코인가격.

	public stINFO_GAMEITEM_R()
	{
		nTYPE = 0;
		nCODE = 0;
		nOWNCOUNT = 0;
		nPRICE_COIN = 0;
	}

	~stINFO_GAMEITEM_R()
	{
	}
	
	/// <summary>
	/// nTYPE and nCODE are both byte-wide here, unlike the long-wide nCODE of the ship, pet and pet
	/// result records. nOWNCOUNT and nPRICE_COIN are long-wide.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		nTYPE = PKMAKER.get_Byte(bBuffer);
		nCODE = PKMAKER.get_Byte(bBuffer);
		nOWNCOUNT = PKMAKER.get_Long(bBuffer);
		nPRICE_COIN = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nTYPE);
		PKMAKER.make_Byte(bBuffer, nCODE);
		PKMAKER.make_Long(bBuffer, nOWNCOUNT);
		PKMAKER.make_Long(bBuffer, nPRICE_COIN);
	}
	
	public void clear()
	{
		nTYPE = 0;
		nCODE = 0;
		nOWNCOUNT = 0;
		nPRICE_COIN = 0;
	}
}
#endregion

#region stINFO_PETRESULT_R.
public class stINFO_PETRESULT_R
{
	public	int										nTYPE;											/// 게임타입.
	public	int										nCODE;											/// 코드.
	public	int										nLEVEL;											/// 레벨.
	public	int										nGRADE;											/// 등급.
	public	List<stINFO_PETABILITY_R>				lABILITY = new List<stINFO_PETABILITY_R>() ;	/// 능력치리스트.

	public stINFO_PETRESULT_R()
	{
		nTYPE = 0;
		nCODE = 0;
		nLEVEL = 0;
		nGRADE = 0;
		lABILITY = new List<stINFO_PETABILITY_R>();
	}

	~stINFO_PETRESULT_R()
	{
	}
	
	/// <summary>
	/// Unlike stINFO_PET_R, the ability count and list come after the scalar fields, so the two pet
	/// records cannot share a parser even though both nest stINFO_PETABILITY_R. nCODE is long-wide;
	/// nTYPE, nLEVEL and nGRADE are byte-wide.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		nTYPE = PKMAKER.get_Byte(bBuffer);
		nCODE = PKMAKER.get_Long(bBuffer);
		nLEVEL = PKMAKER.get_Byte(bBuffer);
		nGRADE = PKMAKER.get_Byte(bBuffer);
		int iCnt = 0;
		// A count of zero or less leaves the list unchanged. Otherwise each new ability is added
		// after any entries the record already held.
		iCnt = PKMAKER.get_Long(bBuffer);
		for ( int i = 0; i < iCnt; i++ )
		{
			stINFO_PETABILITY_R ability = new stINFO_PETABILITY_R();
			ability.set(bBuffer);
			lABILITY.Add(ability);
		}
	}
	
	/// <summary>
	/// Writes the scalars first and then the list size and entries, keeping the order set expects.
	/// </summary>
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nTYPE);
		PKMAKER.make_Long(bBuffer, nCODE);
		PKMAKER.make_Byte(bBuffer, nLEVEL);
		PKMAKER.make_Byte(bBuffer, nGRADE);
		int iCnt = lABILITY.Count;
		PKMAKER.make_Long(bBuffer, iCnt);
		for ( int i = 0; i < iCnt; i++ )
		{
			stINFO_PETABILITY_R ability = lABILITY[i];
			ability.get(bBuffer);
		}
	}
	
	/// <summary>
	/// Zeroes the scalars, then clears each ability object and empties the list, the same steps as
	/// stINFO_PET_R.clear in a different order.
	/// </summary>
	public void clear()
	{
		nTYPE = 0;
		nCODE = 0;
		nLEVEL = 0;
		nGRADE = 0;
		for (int j=0; j<lABILITY.Count; j++)
		{
			stINFO_PETABILITY_R ability = lABILITY[j];
			ability.clear();
		}
		lABILITY.Clear();
	}
}
#endregion
