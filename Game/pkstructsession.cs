/*
 * Defines the messages a card table session exchanges with the game server, each as a class whose
 * fields mirror one message's byte layout. The S_ classes build a fresh ByteBuffer in send, write
 * their fields in a fixed order through PKMAKER, and pass it to GameSocket.WritePacket with their
 * own packet number. The R_ classes read their fields in their constructor from a ByteBuffer
 * array, in the same fixed order the server wrote them. The three st classes here are nested
 * records with paired set and get methods, so one can be read inside one message and written
 * inside another. Every class has a clear method that resets fields and empties lists, and its
 * finalizer calls clear.
 */
using UnityEngine; 
using System.Collections.Generic;
 
// 최종판정
public class stRESULTPART
{
	/// <summary>
	/// The wire order for this record is szBASISID, nSPECIAL, nFAIL, the card list, then the
	/// win/lose list. Both set and get follow this order, so a field that is added or moved must
	/// change at the same spot in both methods.
	/// </summary>
	public string szBASISID;
	/// <summary>
	/// These are held as int but read and written with the Byte helpers, so on the wire they have
	/// the width those helpers use, not the width of an int.
	/// </summary>
	public int	nSPECIAL;
    public int nFAIL;
	/// <summary>
	/// Both lists are created once in the constructor and never replaced, so a caller holding a
	/// reference to them still sees the same list after clear.
	/// </summary>
	public List<stCARDINFO> lCARD;
	public List<stRESULTPARTINFO> lWINLOSE;

	
	/// <summary>
	/// Starts with an empty string and empty lists rather than nulls, so clear, get and the count
	/// loops work on a fresh instance even before set runs.
	/// </summary>
	public stRESULTPART()
	{
		szBASISID = string.Empty;
		nSPECIAL	= 0;
        nFAIL = 0;
		lCARD		= new List<stCARDINFO>();
		lWINLOSE	= new List<stRESULTPARTINFO>();
	}
	/// <summary>
	/// The finalizer calls clear when the garbage collector finalizes the instance, and each class
	/// below repeats this pattern.
	/// </summary>
	~stRESULTPART()
	{
		clear();
	}
	
	/// <summary>
	/// Reads in the same order that get writes. Each list is preceded by a count read with
	/// get_Long, and a count of zero or below skips its loop. Items are appended, so calling set on
	/// an instance that already holds entries adds to them unless clear runs first.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{
		szBASISID = PKMAKER.get_String(bBuffer);
		nSPECIAL = PKMAKER.get_Byte(bBuffer);
        nFAIL = PKMAKER.get_Byte(bBuffer);

		int nCnt = 0;
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			// Each card parses itself from the same buffer, so the read position moves past that
			// card before the next card or the win/lose count is read.
			stCARDINFO lCARD_Class = new stCARDINFO();
			lCARD_Class.set(bBuffer);
			lCARD.Add(lCARD_Class);
		}		
		// The second count is read only after every card has been consumed. For example, with two
		// cards the sequence is count 2, card, card, and then this count.
		nCnt = 0;
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			stRESULTPARTINFO lWINLOSE_Class = new stRESULTPARTINFO();
			lWINLOSE_Class.set(bBuffer);
			lWINLOSE.Add(lWINLOSE_Class);
		}		
	}
	
	/// <summary>
	/// Writes each count from the list's current size before its items, so the loop in set reads
	/// exactly as many items as follow. An empty list writes a count of 0 and nothing more.
	/// </summary>
	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String(bBuffer, szBASISID);
		PKMAKER.make_Byte(bBuffer, nSPECIAL);
        PKMAKER.make_Byte(bBuffer, nFAIL);
		int nCnt = lCARD.Count;
		PKMAKER.make_Long(bBuffer, nCnt);
		for (int i=0; i<nCnt; i++)
		{
			stCARDINFO lCARD_Class;
			lCARD_Class = lCARD[i];
			lCARD_Class.get( bBuffer );
		}
		nCnt = lWINLOSE.Count;
		PKMAKER.make_Long(bBuffer, nCnt);
		for (int i=0; i<nCnt; i++)
		{
			stRESULTPARTINFO lWINLOSE_Class;
			lWINLOSE_Class = lWINLOSE[i];
			lWINLOSE_Class.get( bBuffer );
		}		
	}
	
	
	/// <summary>
	/// Clears each nested card and win/lose record before emptying the list, so any other holder of
	/// those objects also sees them reset. The lists themselves stay allocated.
	/// </summary>
	public void clear()
	{
		szBASISID = string.Empty;
		nSPECIAL	= 0;
        nFAIL = 0;
		for (int i=0; i<lCARD.Count; i++)
		{
			stCARDINFO lCARD_Class;
			lCARD_Class = lCARD[i];
			lCARD_Class.clear();
		}
		lCARD.Clear();

		for (int i=0; i<lWINLOSE.Count; i++)
		{
			stRESULTPARTINFO lWINLOSE_Class;
			lWINLOSE_Class = lWINLOSE[i];
			lWINLOSE_Class.clear();
		}
		lWINLOSE.Clear();		
	}
};

// 통합결과
public class stRESULTSUM
{
    /// <summary>
    /// The layout is nSERIAL as a byte, nHIMONEY and nLOMONEY as longs, then the four nALLKILL
    /// values as bytes. Both set and get walk the fields in this same order.
    /// </summary>
    public int nSERIAL;
	public int nHIMONEY;
	public int nLOMONEY;
	public int nALLKILL1;
    public int nALLKILL2;
    public int nALLKILL3;
    public int nALLKILL4;
	
	public stRESULTSUM()
	{
		nSERIAL		 = 0;
		nHIMONEY	= 0;
		nLOMONEY = 0;
		nALLKILL1	= 0;
        nALLKILL2 = 0;
        nALLKILL3 = 0;
        nALLKILL4 = 0;
	}
	~stRESULTSUM()
	{
		clear();
	}
	
	/// <summary>
	/// Reads fields strictly in wire order. Replacing one Byte read with a Long read, or the
	/// reverse, would shift every field after it.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{
		nSERIAL = PKMAKER.get_Byte(bBuffer);
		nHIMONEY = PKMAKER.get_Long(bBuffer);
		nLOMONEY = PKMAKER.get_Long(bBuffer);
		nALLKILL1 = PKMAKER.get_Byte(bBuffer);
        nALLKILL2 = PKMAKER.get_Byte(bBuffer);
        nALLKILL3 = PKMAKER.get_Byte(bBuffer);
        nALLKILL4 = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Byte(bBuffer, nSERIAL);
		PKMAKER.make_Long(bBuffer, nHIMONEY);
		PKMAKER.make_Long(bBuffer, nLOMONEY);
		PKMAKER.make_Byte(bBuffer, nALLKILL1);
        PKMAKER.make_Byte(bBuffer, nALLKILL2);
        PKMAKER.make_Byte(bBuffer, nALLKILL3);
        PKMAKER.make_Byte(bBuffer, nALLKILL4);
	}
	
	/// <summary>
	/// Returns every field to the value the constructor gives it, so a cleared instance and a new
	/// one write identical bytes.
	/// </summary>
	public void clear()
	{
		nSERIAL = 0;
		nHIMONEY = 0;
		nLOMONEY = 0;
		nALLKILL1 = 0;
        nALLKILL2 = 0;
        nALLKILL3 = 0;
        nALLKILL4 = 0;
	}
};

// 접속정보
public class stUSERIDLIST
{
	/// <summary>
	/// Carries a single string through the String helpers. Unlike the list records, set overwrites
	/// the field instead of appending.
	/// </summary>
	public string	szUSERID;
	
	public stUSERIDLIST()
	{
		szUSERID = string.Empty;
	}
	~stUSERIDLIST()
	{
		clear();
	}
	
	public void set( ByteBuffer[] bBuffer )
	{
		szUSERID = PKMAKER.get_String(bBuffer);
	}
	
	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String(bBuffer, szUSERID);
	}
	
	public void clear()
	{
		szUSERID = string.Empty;
	}
};



// 게임방입장요청
public class S_INTOSESSIONROOM
{
	/// <summary>
	/// send writes these in declaration order: nSESSIONINDEX as a long, szPWD as a string, and
	/// nALZZAINVITE as a byte.
	/// </summary>
	public int		nSESSIONINDEX;
	public string		szPWD;
	public int		nALZZAINVITE;
	public S_INTOSESSIONROOM()
	{
		nSESSIONINDEX = 0;
		szPWD = string.Empty;
		nALZZAINVITE = 0;
	}
	/// <summary>
	/// Builds a new buffer on each call, so no bytes carry over from an earlier send. The fields
	/// are not reset afterwards, so the same request can be sent again unchanged.
	/// </summary>
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_Long(bw, nSESSIONINDEX);
        PKMAKER.make_String(bw, szPWD);
        PKMAKER.make_Byte(bw, nALZZAINVITE);
		// Passes the buffer's array and its _nAddPos to the socket, tagged with packet number
		// 1501.
		GameSocket.WritePacket((int)PK.S_INTOSESSIONROOM, bw.array(), bw._nAddPos);
	}
	~S_INTOSESSIONROOM()
	{
		clear();
	}
	public void clear()
	{
		nSESSIONINDEX = 0;
		szPWD = string.Empty;
		nALZZAINVITE = 0;
	}
};

		
// 방입장성공
public class R_INTOSESSIONROOMOK
{
	/// <summary>
	/// Filled only by the constructor, which reads every field in declaration order. The counts,
	/// nOPEN, nSERIAL, nISVIRTUALROOM, the rules and the view counts come as bytes. nNO,
	/// nCURGAMECNT and the money fields come as longs.
	/// </summary>
	public int	nNO;
	public string	szNAME;
	public string	szPWD;
	public int	nCURCNT;
	public int	nMAXCNT;
	public int	nOPEN;
	public int	nSERIAL;
	public int	nCURGAMECNT;
	public int	nISVIRTUALROOM;
	public int	nRULE1;
	public int	nRULE2;
	public int	nRULE3;
	public int	nRULE4;
	public int	nRULE5;
	public int	nMINHIMONEY;
	public int	nMINLOMONEY;
	public int nHIPANMONEY;
	public int nLOPANMONEY;
	public int nCURVIEWPEOPLE;
	public int nMAXVIEWPEOPLE;
	public int nJHMONEY;
	public int nJLMONEY;
	/// <summary>
	/// Consumes the buffer in place. Any field the server adds or reorders must be matched here, or
	/// every value after it is misread.
	/// </summary>
	public R_INTOSESSIONROOMOK( ByteBuffer[] bBuffer )
	{
		nNO = PKMAKER.get_Long(bBuffer);
		szNAME = PKMAKER.get_String(bBuffer);
		szPWD = PKMAKER.get_String(bBuffer);
		nCURCNT = PKMAKER.get_Byte(bBuffer);
		nMAXCNT = PKMAKER.get_Byte(bBuffer);
		nOPEN = PKMAKER.get_Byte(bBuffer);
		nSERIAL = PKMAKER.get_Byte(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
		nRULE1 = PKMAKER.get_Byte(bBuffer);
		nRULE2 = PKMAKER.get_Byte(bBuffer);
		nRULE3 = PKMAKER.get_Byte(bBuffer);
		nRULE4 = PKMAKER.get_Byte(bBuffer);
		nRULE5 = PKMAKER.get_Byte(bBuffer);
		nMINHIMONEY = PKMAKER.get_Long(bBuffer);
		nMINLOMONEY = PKMAKER.get_Long(bBuffer);
		nHIPANMONEY = PKMAKER.get_Long(bBuffer);
		nLOPANMONEY = PKMAKER.get_Long(bBuffer);
		nCURVIEWPEOPLE = PKMAKER.get_Byte(bBuffer);
		nMAXVIEWPEOPLE = PKMAKER.get_Byte(bBuffer);
		nJHMONEY = PKMAKER.get_Long(bBuffer);
		nJLMONEY = PKMAKER.get_Long(bBuffer);
	}
	~R_INTOSESSIONROOMOK()
	{
		clear();
	}
	
	public void clear()
	{
		nNO = 0;
		szNAME = string.Empty;
		szPWD = string.Empty;
		nCURCNT = 0;
		nMAXCNT = 0;
		nOPEN = 0;
		nSERIAL = 0;
		nCURGAMECNT = 0;
		nISVIRTUALROOM = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nMINHIMONEY = 0;
		nMINLOMONEY = 0;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nCURVIEWPEOPLE = 0;
		nMAXVIEWPEOPLE = 0;
		nJHMONEY = 0;
		nJLMONEY = 0;
	}
};

// 현재 게임방의 유저리스트
public class R_GAMEUSERLIST
{
    /// <summary>
    /// A count-prefixed list of stSESSIONUSERINFO records. Each record's own set consumes its bytes
    /// before the next record starts.
    /// </summary>
    public List<stSESSIONUSERINFO> lUSERS;
	public R_GAMEUSERLIST( ByteBuffer[] bBuffer )
	{
		int nCnt = 0;
		lUSERS = new List<stSESSIONUSERINFO>();
		// A count of zero or below leaves lUSERS empty but still allocated, so clear can run over
		// it.
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			stSESSIONUSERINFO lUSERS_Class = new stSESSIONUSERINFO();
			lUSERS_Class.set(bBuffer);
			lUSERS.Add(lUSERS_Class);
		}		
	}
	
	/// <summary>
	/// Resets each user record and then empties the list, the same pattern as stRESULTPART.clear.
	/// </summary>
	public void clear()
	{
		for (int i=0; i<lUSERS.Count; i++)
		{
			stSESSIONUSERINFO lUSERS_Class;
			lUSERS_Class = lUSERS[i];
			lUSERS_Class.clear();
		}
		lUSERS.Clear();		
	}
};


// 게임방입장실패
public class R_INTOSESSIONROOMERROR
{
	/// <summary>
	/// The whole payload is this one string, read with get_String.
	/// </summary>
	public string	szERRMSG;
	public R_INTOSESSIONROOMERROR( ByteBuffer[] bBuffer )
	{
		szERRMSG = PKMAKER.get_String(bBuffer);
	}
	~R_INTOSESSIONROOMERROR()
	{
		clear();
	}
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
};

// 다른사용자가입장
public class R_OTHERPLAYERJOINED
{
	/// <summary>
	/// Uses the same stSESSIONUSERINFO layout as each entry of R_GAMEUSERLIST, so one joining
	/// player parses exactly like one list entry.
	/// </summary>
	public stSESSIONUSERINFO	stUSER;
	public R_OTHERPLAYERJOINED( ByteBuffer[] bBuffer )
	{
		stUSER = new stSESSIONUSERINFO();
		stUSER.set(bBuffer);
	}
	~R_OTHERPLAYERJOINED()
	{
		clear();
	}
	
	public void clear()
	{
		stUSER.clear();
	}
};

// 다른사용자퇴장
public class R_OTHERPLAYERLEFT
{
	/// <summary>
	/// Two strings in order: szOUTID first, then szHOSTID.
	/// </summary>
	public string	szOUTID;
	public string	szHOSTID;
	public R_OTHERPLAYERLEFT( ByteBuffer[] bBuffer )
	{
		szOUTID = PKMAKER.get_String(bBuffer);
		szHOSTID = PKMAKER.get_String(bBuffer);
	}
	~R_OTHERPLAYERLEFT()
	{
		clear();
	}
	
	public void clear()
	{
		szOUTID = string.Empty;
		szHOSTID = string.Empty;
	}
};

// 게임방퇴장요청
public class S_OUTTOSESSIONROOM
{
	public S_OUTTOSESSIONROOM()
	{
	}
	/// <summary>
	/// Sends an empty payload, so packet number 1507 alone identifies the request.
	/// </summary>
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
		GameSocket.WritePacket((int)PK.S_OUTTOSESSIONROOM, bw.array(), bw._nAddPos);
	}
	~S_OUTTOSESSIONROOM()
	{
		clear();
	}
	
	public void clear()
	{
	}
};
// 방퇴장실패
public class R_OUTTOSESSIONROOMERROR
{
	/// <summary>
	/// A single string, with the same shape as the room-entry error message.
	/// </summary>
	public string	szERRMSG;
	public R_OUTTOSESSIONROOMERROR( ByteBuffer[] bBuffer )
	{
		szERRMSG = PKMAKER.get_String(bBuffer);
	}
	~R_OUTTOSESSIONROOMERROR()
	{
		clear();
	}
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
};


// 세션초대신청
public class S_SESSIONINVITEREQUEST
{
	public S_SESSIONINVITEREQUEST()
	{
	}
	/// <summary>
	/// Another empty-payload request, identified only by packet number 1509. Its reply is parsed by
	/// R_SESSIONINVITEREQUEST.
	/// </summary>
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
		GameSocket.WritePacket((int)PK.S_SESSIONINVITEREQUEST, bw.array(), bw._nAddPos);
	}
	~S_SESSIONINVITEREQUEST()
	{
		clear();
	}
	
	public void clear()
	{
	}
};
		
// 세션초대리스트
public class R_SESSIONINVITEREQUEST
{
    /// <summary>
    /// Uses the same count-then-records pattern as R_GAMEUSERLIST, but with stSESSIONINVITELIST
    /// entries.
    /// </summary>
    public List<stSESSIONINVITELIST> lUSERS;
	public R_SESSIONINVITEREQUEST( ByteBuffer[] bBuffer )
	{
		int nCnt = 0;
		lUSERS = new List<stSESSIONINVITELIST>();
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			stSESSIONINVITELIST lUSERS_Class = new stSESSIONINVITELIST();
			lUSERS_Class.set(bBuffer);
			lUSERS.Add(lUSERS_Class);
		}		
	}
	~R_SESSIONINVITEREQUEST()
	{
		clear();
	}
	
	public void clear()
	{
		for (int i=0; i<lUSERS.Count; i++)
		{
			stSESSIONINVITELIST lUSERS_Class;
			lUSERS_Class = lUSERS[i];
			lUSERS_Class.clear();
		}
		lUSERS.Clear();		
	}
};


// 친구게임초대
public class S_SESSIONINVITE
{
	/// <summary>
	/// The only field of the 1511 message, written as a string.
	/// </summary>
	public string		szID;
	public S_SESSIONINVITE()
	{
		szID = string.Empty;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szID);
		GameSocket.WritePacket((int)PK.S_SESSIONINVITE, bw.array(), bw._nAddPos);
	}
	~S_SESSIONINVITE()
	{
		clear();
	}
	public void clear()
	{
		szID = string.Empty;
	}
};

		
// 다른사용자초대정보
public class R_SESSIONINVITE
{
	/// <summary>
	/// Mixes plain fields with two nested records, stLV and stPHOTO, which are read right after
	/// nSEX. Each nested set must consume exactly its own bytes, or nGAME and everything after it
	/// is misread.
	/// </summary>
	public string	szID;
	public int	nSEX;
	public stLEVEL	stLV;
	public stPHOTO_INFO	stPHOTO;
	public int	nGAME;
	public int	nWIN;
	public int	nLOSE;
	public int	nHPOINT;
	public int	nLPOINT;
	public int	nNO;
	public string	szPWD;
	public int	nHIPANMONEY;
	public int	nLOPANMONEY;
	public int	nISVIRTUALROOM;
	public int	nRULE1;
	public int	nRULE2;
	public int	nRULE3;
	public int	nRULE4;
	public int	nRULE5;
	public int	nVIPTYPE;
	/// <summary>
	/// Each nested record is created just before its set call, so once construction completes,
	/// clear can call stLV.clear and stPHOTO.clear on live objects.
	/// </summary>
	public R_SESSIONINVITE( ByteBuffer[] bBuffer )
	{
		szID = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		stLV = new stLEVEL();
		stLV.set(ref bBuffer);
		stPHOTO = new stPHOTO_INFO();
		stPHOTO.set(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nHPOINT = PKMAKER.get_Long(bBuffer);
		nLPOINT = PKMAKER.get_Long(bBuffer);
		nNO = PKMAKER.get_Long(bBuffer);
		szPWD = PKMAKER.get_String(bBuffer);
		nHIPANMONEY = PKMAKER.get_Long(bBuffer);
		nLOPANMONEY = PKMAKER.get_Long(bBuffer);
		nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
		nRULE1 = PKMAKER.get_Byte(bBuffer);
		nRULE2 = PKMAKER.get_Byte(bBuffer);
		nRULE3 = PKMAKER.get_Byte(bBuffer);
		nRULE4 = PKMAKER.get_Byte(bBuffer);
		nRULE5 = PKMAKER.get_Byte(bBuffer);
		// nVIPTYPE is the last value taken from the buffer for this message.
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}
	~R_SESSIONINVITE()
	{
		clear();
	}
	
	public void clear()
	{
		szID = string.Empty;
		nSEX = 0;
		stLV.clear();
		stPHOTO.clear();
		nGAME = 0;
		nWIN = 0;
		nLOSE = 0;
		nHPOINT = 0;
		nLPOINT = 0;
		nNO = 0;
		szPWD = string.Empty;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nISVIRTUALROOM = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nVIPTYPE = 0;
	}
};

// 세션초대에러
public class R_SESSIONINVITEERROR
{
	public string	szERRMSG;
	public R_SESSIONINVITEERROR( ByteBuffer[] bBuffer )
	{
		szERRMSG = PKMAKER.get_String(bBuffer);
	}
	~R_SESSIONINVITEERROR()
	{
		clear();
	}
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
};


// 게임데이타보냄
public class S_SESSIONGAMEDATA
{
	/// <summary>
	/// Raw bytes passed through make_ByteArray untouched. The class adds no structure of its own,
	/// so the content is whatever the caller places in the array.
	/// </summary>
	public byte[]		szDATA;
	public S_SESSIONGAMEDATA()
	{
		// Starts as null, and send writes whatever array is assigned when it is called.
		szDATA = null;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_ByteArray(bw, szDATA);
		GameSocket.WritePacket((int)PK.S_SESSIONGAMEDATA, bw.array(), bw._nAddPos);
	}
	~S_SESSIONGAMEDATA()
	{
		clear();
	}
	public void clear()
	{
		szDATA = null;
	}
};
	
// 게임데이타	
public class R_SESSIONGAMEDATA
{
	/// <summary>
	/// Filled with get_ByteArray, the read counterpart of the make_ByteArray call in
	/// S_SESSIONGAMEDATA.send.
	/// </summary>
	public byte[]	szDATA;
	public R_SESSIONGAMEDATA( ByteBuffer[] bBuffer )
	{
		szDATA = PKMAKER.get_ByteArray(bBuffer);
	}
	~R_SESSIONGAMEDATA()
	{
		clear();
	}
	
	public void clear()
	{
		szDATA = null;
	}
};

// 전체유저에게 메시지보냄	
public class R_SESSIONALLMESSAGE
{
	/// <summary>
	/// The payload is a single string read with get_String, despite the field's name.
	/// </summary>
	public string	szERRMSG;
	public R_SESSIONALLMESSAGE( ByteBuffer[] bBuffer )
	{
		szERRMSG = PKMAKER.get_String(bBuffer);
	}
	~R_SESSIONALLMESSAGE()
	{
		clear();
	}
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
};


// 유저정보변경
public class R_PLAYERINFOMOD
{
    /// <summary>
    /// Reads a full stSESSIONUSERINFO record, the same layout used on join and in the user list,
    /// not only the values that changed.
    /// </summary>
    public stSESSIONUSERINFO stUSER;
	public R_PLAYERINFOMOD( ByteBuffer[] bBuffer )
	{
		stUSER = new stSESSIONUSERINFO();
		stUSER.set( bBuffer );
	}
	
	public void clear()
	{
		stUSER.clear();
	}
};

// 현재 잭팟포인트
public class R_CURRENTJACKPOTPOINT
{
	/// <summary>
	/// Two longs, read as nHIMONEY and then nLOWMONEY.
	/// </summary>
	public int nHIMONEY;
	public int nLOWMONEY;
	public R_CURRENTJACKPOTPOINT( ByteBuffer[] bBuffer )
	{
		nHIMONEY = PKMAKER.get_Long(bBuffer);
		nLOWMONEY = PKMAKER.get_Long(bBuffer);
	}
	~R_CURRENTJACKPOTPOINT()
	{
		clear();
	}
	
	public void clear()
	{
		nHIMONEY = 0;
		nLOWMONEY = 0;
	}
};

// 게임시작요청
public class S_GAMESTART
{
	public S_GAMESTART()
	{
	}
	/// <summary>
	/// An empty payload under packet number 1519. The start details arrive in R_GAMESTART.
	/// </summary>
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
		GameSocket.WritePacket((int)PK.S_GAMESTART, bw.array(), bw._nAddPos);
	}
	~S_GAMESTART()
	{
		clear();
	}
	public void clear()
	{
	}
};
	
// 게임시작
public class R_GAMESTART
{
	/// <summary>
	/// The header fields nGAMECNT (long), nSTATE (byte) and szSUNID (string) come before the count
	/// of stDIVIDCARD records.
	/// </summary>
	public int nGAMECNT;
    public int nSTATE;
    public string szSUNID;
    public List<stDIVIDCARD> lDIVIDUSERCARD;
	public R_GAMESTART( ByteBuffer[] bBuffer )
	{
		nGAMECNT = PKMAKER.get_Long(bBuffer);
		nSTATE = PKMAKER.get_Byte(bBuffer);
        szSUNID = PKMAKER.get_String(bBuffer);
		int nCnt = 0;
		lDIVIDUSERCARD = new List<stDIVIDCARD>();
		// Each stDIVIDCARD parses its own bytes. A count of zero or below leaves the list empty.
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
            stDIVIDCARD lDIVIDUSERCARD_Class = new stDIVIDCARD();
			lDIVIDUSERCARD_Class.set(bBuffer);
			lDIVIDUSERCARD.Add(lDIVIDUSERCARD_Class);
		}
	}
	
	public void clear()
	{
		nGAMECNT = 0;
        nSTATE = 0;
        szSUNID = string.Empty;
		for (int i=0; i<lDIVIDUSERCARD.Count; i++)
		{
			stDIVIDCARD lDIVIDUSERCARD_Class;
			lDIVIDUSERCARD_Class = lDIVIDUSERCARD[i];
			lDIVIDUSERCARD_Class.clear();
		}
        lDIVIDUSERCARD.Clear();		
	}
};

// 게임시작실패
public class R_GAMESTARTERROR
{
	/// <summary>
	/// A single byte, read into nINDEX.
	/// </summary>
	public int nINDEX;
	public R_GAMESTARTERROR( ByteBuffer[] bBuffer )
	{
		nINDEX = PKMAKER.get_Byte(bBuffer);
	}
	~R_GAMESTARTERROR()
	{
		clear();
	}
	
	public void clear()
	{
		nINDEX = 0;
	}
};

// 대기실로 이동시킴
public class R_MAKENORMALGAMEROOM
{
	/// <summary>
	/// Reads nothing from the buffer. Receiving the message is the whole signal, so clear has
	/// nothing to reset.
	/// </summary>
	public R_MAKENORMALGAMEROOM( ByteBuffer[] bBuffer )
	{
	}
	~R_MAKENORMALGAMEROOM()
	{
		clear();
	}
	
	public void clear()
	{
	}
};

// 관전인원변경요청
public class S_VIEWPEOPLECHANGE
{
	/// <summary>
	/// send writes szID and then nSERIAL as a byte under 1523. R_VIEWPEOPLECHANGE reads the same
	/// two fields in the same order, followed by nSTATE.
	/// </summary>
	public string szID;
	public int nSERIAL;
	public S_VIEWPEOPLECHANGE()
	{
		szID = string.Empty;
		nSERIAL = 0;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szID);
        PKMAKER.make_Byte(bw, nSERIAL);
		GameSocket.WritePacket((int)PK.S_VIEWPEOPLECHANGE, bw.array(), bw._nAddPos);
	}
	~S_VIEWPEOPLECHANGE()
	{
		clear();
	}
	public void clear()
	{
		szID = string.Empty;
		nSERIAL = 0;
	}
};

// 관전인원변경결과
public class R_VIEWPEOPLECHANGE
{
	public string szID;
	public int nSERIAL;
	public int nSTATE;
	public R_VIEWPEOPLECHANGE( ByteBuffer[] bBuffer )
	{
		szID = PKMAKER.get_String(bBuffer);
		nSERIAL = PKMAKER.get_Byte(bBuffer);
		nSTATE = PKMAKER.get_Byte(bBuffer);
	}
	~R_VIEWPEOPLECHANGE()
	{
		clear();
	}
	
	public void clear()
	{
		szID = string.Empty;
		nSERIAL = 0;
		nSTATE = 0;
	}
};

// 채팅내용보내기
public class S_SESSIONCHATMSG
{
	/// <summary>
	/// Sent alone as one string. The incoming R_SESSIONCHATMSG puts the sender's szID before the
	/// text.
	/// </summary>
	public string szCHATMSG;
	public S_SESSIONCHATMSG()
	{
		szCHATMSG = string.Empty;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szCHATMSG);
		GameSocket.WritePacket((int)PK.S_SESSIONCHATMSG, bw.array(), bw._nAddPos);
	}
	~S_SESSIONCHATMSG()
	{
		clear();
	}
	public void clear()
	{
		szCHATMSG = string.Empty;
	}
};

// 다른사용자의 채팅
public class R_SESSIONCHATMSG
{
    public string szID;
    public string szCHATMSG;
	public R_SESSIONCHATMSG( ByteBuffer[] bBuffer )
	{
        szID = PKMAKER.get_String(bBuffer);
        szCHATMSG = PKMAKER.get_String(bBuffer);
	}
	~R_SESSIONCHATMSG()
	{
		clear();
	}
	
	public void clear()
	{
        szID = string.Empty;
        szCHATMSG = string.Empty;
	}
};


/// <summary>
/// Sends one byte, nSTEP, under packet number 1527. R_GAMESINC reads a step byte followed by nTIME
/// as a long.
/// </summary>
public class S_GAMESINC
{
	public int nSTEP;
	public S_GAMESINC()
	{
		nSTEP = 0;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_Byte(bw, nSTEP);
		GameSocket.WritePacket((int)PK.S_GAMESINC, bw.array(), bw._nAddPos);
	}
	~S_GAMESINC()
	{
		clear();
	}
	public void clear()
	{
		nSTEP = 0;
	}
};
	
public class R_GAMESINC
{
	public int nSTEP;
	public int nTIME;
	public R_GAMESINC( ByteBuffer[] bBuffer )
	{
		nSTEP = PKMAKER.get_Byte(bBuffer);
		nTIME = PKMAKER.get_Long(bBuffer);
	}
	~R_GAMESINC()
	{
		clear();
	}
	
	public void clear()
	{
		nSTEP = 0;
		nTIME = 0;
	}
};

/// <summary>
/// nCHANGECT is a separate byte read before the list's own long count. The code does not tie the
/// two together, so each is kept as read.
/// </summary>
public class R_GAMECHANGESINC
{
	public int nCHANGECT;
    public List<stCHANGEPEOPLE> lCHANGE;
	public R_GAMECHANGESINC( ByteBuffer[] bBuffer )
	{
		nCHANGECT = PKMAKER.get_Byte(bBuffer);
		int nCnt = 0;
		lCHANGE = new List<stCHANGEPEOPLE>();
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
            stCHANGEPEOPLE lCHANGE_Class = new stCHANGEPEOPLE();
			lCHANGE_Class.set(bBuffer);
			lCHANGE.Add(lCHANGE_Class);
		}		
	}
	~R_GAMECHANGESINC()
	{
		clear();
	}
	
	public void clear()
	{
		nCHANGECT = 0;
		for (int i=0; i<lCHANGE.Count; i++)
		{
			stCHANGEPEOPLE lCHANGE_Class;
			lCHANGE_Class = lCHANGE[i];
			lCHANGE_Class.clear();
		}
        lCHANGE.Clear();		
	}
};
	
/// <summary>
/// Writes szUSERID and then nUSERSERIAL as a byte under packet number 1530.
/// </summary>
public class S_GAMECHANGESINC
{
	public string szUSERID;
	public int nUSERSERIAL;
	public S_GAMECHANGESINC()
	{
		szUSERID = string.Empty;
		nUSERSERIAL = 0;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szUSERID);
        PKMAKER.make_Byte(bw, nUSERSERIAL);
		GameSocket.WritePacket((int)PK.S_GAMECHANGESINC, bw.array(), bw._nAddPos);
	}
	~S_GAMECHANGESINC()
	{
		clear();
	}
	public void clear()
	{
		szUSERID = string.Empty;
		nUSERSERIAL = 0;
	}
};

/// <summary>
/// A single byte, read into nINDEX.
/// </summary>
public class R_GAMECHANGESINCALL
{
	public int nINDEX;
	public R_GAMECHANGESINCALL( ByteBuffer[] bBuffer )
	{
		nINDEX = PKMAKER.get_Byte(bBuffer);
	}
	~R_GAMECHANGESINCALL()
	{
		clear();
	}
	
	public void clear()
	{
        nINDEX = 0;
	}
};

/// <summary>
/// Sends szUSERID and nOVER (byte) under 1532. R_AUTOJOKBO reads the same two fields, followed by
/// three card lists.
/// </summary>
public class S_AUTOJOKBO
{
	public string szUSERID;
	public int nOVER;
	public S_AUTOJOKBO()
	{
		szUSERID = string.Empty;
		nOVER = 0;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szUSERID);
        PKMAKER.make_Byte(bw, nOVER);
		GameSocket.WritePacket((int)PK.S_AUTOJOKBO, bw.array(), bw._nAddPos);
	}
	~S_AUTOJOKBO()
	{
		clear();
	}
	public void clear()
	{
		szUSERID = string.Empty;
		nOVER = 0;
	}
};

public class R_AUTOJOKBO
{
	public string szUSERID;
	public int nOVER;
	public List<stCARDINFO> lTOPCARD;
    public List<stCARDINFO> lSECCARD;
    public List<stCARDINFO> lTHICARD;
	/// <summary>
	/// The three lists are read back to back, each with its own long count. For example, counts 2,
	/// 1 and 0 consume count, card, card, count, card, count. If one card is misread, the next
	/// count is taken from the wrong bytes.
	/// </summary>
	public R_AUTOJOKBO( ByteBuffer[] bBuffer )
	{
		szUSERID = PKMAKER.get_String(bBuffer);
		nOVER = PKMAKER.get_Byte(bBuffer);
		int nCnt = 0;
		lTOPCARD = new List<stCARDINFO>();
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			stCARDINFO lTOPCARD_Class = new stCARDINFO();
			lTOPCARD_Class.set(bBuffer);
			lTOPCARD.Add(lTOPCARD_Class);
		}		
		nCnt = 0;
		lSECCARD = new List<stCARDINFO>();
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
			stCARDINFO lSECCARD_Class = new stCARDINFO();
			lSECCARD_Class.set(bBuffer);
			lSECCARD.Add(lSECCARD_Class);
		}
        nCnt = 0;
		lTHICARD = new List<stCARDINFO>();
		nCnt =	PKMAKER.get_Long(bBuffer);
		for (int i=0; i<nCnt; i++)
		{
            stCARDINFO lTHICARD_Class = new stCARDINFO();
            lTHICARD_Class.set(bBuffer);
            lTHICARD.Add(lTHICARD_Class);
		}		
	}
	~R_AUTOJOKBO()
	{
		clear();
	}
	
	/// <summary>
	/// Resets every card in all three lists before emptying them. The lists stay allocated for
	/// reuse.
	/// </summary>
	public void clear()
	{
		szUSERID = string.Empty;
		nOVER = 0;
		for (int i=0; i<lTOPCARD.Count; i++)
		{
			stCARDINFO lTOPCARD_Class;
			lTOPCARD_Class = lTOPCARD[i];
			lTOPCARD_Class.clear();
		}
		lTOPCARD.Clear();		
		for (int i=0; i<lSECCARD.Count; i++)
		{
			stCARDINFO lSECCARD_Class;
			lSECCARD_Class = lSECCARD[i];
			lSECCARD_Class.clear();
		}
        lSECCARD.Clear();
        for (int i = 0; i < lTHICARD.Count; i++)
        {
            stCARDINFO lTHICARD_Class;
            lTHICARD_Class = lTHICARD[i];
            lTHICARD_Class.clear();
        }
        lTHICARD.Clear();		
	}
};

/// <summary>
/// The outgoing counterpart of one card list: szUSERID, nOVER as a byte, then a count-prefixed list
/// of stCARDINFO.
/// </summary>
public class S_SETJOKBO
{
	public string szUSERID;
	public int nOVER;
    public List<stCARDINFO> lCARD;
	public S_SETJOKBO()
	{
		szUSERID = string.Empty;
		nOVER = 0;
		lCARD = new List<stCARDINFO>();
	}
	/// <summary>
	/// Writes the list size before the cards so the receiver knows how many stCARDINFO records
	/// follow. Each card writes itself into the same buffer through get.
	/// </summary>
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szUSERID);
        PKMAKER.make_Byte(bw, nOVER);
		int nCnt = lCARD.Count;
		PKMAKER.make_Long(bw, nCnt);
		for(int i=0; i<nCnt; i++)
		{
            stCARDINFO lCARD_Class;
			lCARD_Class = lCARD[i];
			lCARD_Class.get( bw );
		}
		GameSocket.WritePacket((int)PK.S_SETJOKBO, bw.array(), bw._nAddPos);
	}
	~S_SETJOKBO()
	{
		clear();
	}
	public void clear()
	{
		szUSERID = string.Empty;
		nOVER = 0;
		for (int i=0; i<lCARD.Count; i++)
		{
			stCARDINFO lCARD_Class;
			lCARD_Class = lCARD[i];
			lCARD_Class.clear();
		}
        lCARD.Clear();		
	}
};

public class R_SETJOKBO
{
	public string szUSERID;
	public int nOVER;
	public R_SETJOKBO( ByteBuffer[] bBuffer )
	{
		szUSERID = PKMAKER.get_String(bBuffer);
		nOVER = PKMAKER.get_Byte(bBuffer);
	}
	~R_SETJOKBO()
	{
		clear();
	}
	
	public void clear()
	{
		szUSERID = string.Empty;
		nOVER = 0;
	}
};

/// <summary>
/// send writes szUSERID, then stSELECT, then stTARGET under 1536. R_MODIFYCARD reads them back in
/// that same order.
/// </summary>
public class S_MODIFYCARD
{
	public string szUSERID;
    public stCARDINFO stSELECT;
    public stCARDINFO stTARGET;
	/// <summary>
	/// Both card objects are created here, so send and clear can use them without null checks.
	/// </summary>
	public S_MODIFYCARD()
	{
		szUSERID = string.Empty;
        stSELECT = new stCARDINFO();
        stTARGET = new stCARDINFO();
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_String(bw, szUSERID);
        stSELECT.get(bw);
        stTARGET.get(bw);
		GameSocket.WritePacket((int)PK.S_MODIFYCARD, bw.array(), bw._nAddPos);
	}
	~S_MODIFYCARD()
	{
		clear();
	}
	public void clear()
	{
		szUSERID = string.Empty;
        stSELECT.clear();
        stTARGET.clear();
	}
};

/// <summary>
/// Parses the same layout that S_MODIFYCARD writes: szUSERID, then the selected card, then the
/// target card.
/// </summary>
public class R_MODIFYCARD
{
	public string szUSERID;
    public stCARDINFO stSELECT;
    public stCARDINFO stTARGET;
	public R_MODIFYCARD( ByteBuffer[] bBuffer )
	{
		szUSERID = PKMAKER.get_String(bBuffer);
        stSELECT = new stCARDINFO();
        stSELECT.set(bBuffer);
        stTARGET = new stCARDINFO();
        stTARGET.set(bBuffer);
	}
	~R_MODIFYCARD()
	{
		clear();
	}
	
	public void clear()
	{
		szUSERID = string.Empty;
        stSELECT.clear();
        stTARGET.clear();
	}
};

/// <summary>
/// szUSERID as a string, followed by nERR as a byte.
/// </summary>
public class R_MODIFYERROR
{
	public string szUSERID;
	public int nERR;
	public R_MODIFYERROR( ByteBuffer[] bBuffer )
	{
		szUSERID = PKMAKER.get_String(bBuffer);
		nERR = PKMAKER.get_Byte(bBuffer);
	}
	~R_MODIFYERROR()
	{
		clear();
	}
	
	public void clear()
	{
		szUSERID = string.Empty;
		nERR = 0;
	}
};

/// <summary>
/// send writes nSETSTATE as a long and nISJOIN as a byte, under packet number 1539.
/// </summary>
public class S_RESULTINFO
{
	public int	nSETSTATE;
	public int	nISJOIN;
	
	public S_RESULTINFO()
	{
		nSETSTATE = 0;
		nISJOIN		= 0;
	}
	public void send()
	{
        ByteBuffer bw = new ByteBuffer();
        PKMAKER.make_Long(bw, nSETSTATE);
        PKMAKER.make_Byte(bw, nISJOIN);
        GameSocket.WritePacket((int)PK.S_RESULTINFO, bw.array(), bw._nAddPos);
	}
	~S_RESULTINFO()
	{
		clear();
	}
	public void clear()
	{
		nSETSTATE = 0;
		nISJOIN		= 0;
	}
};
