/*
 * Pairs of message classes carry the mini-game traffic: each S_ class holds request fields the
 * caller sets, and its send method writes them in a fixed order into a fresh ByteBuffer through
 * PKMAKER, then hands the bytes, the written length _nAddPos and a numeric packet id to
 * GameSocket.WritePacket. Each R_ class decodes a reply inside its constructor, taking fields one
 * after another from the same ByteBuffer array, so the read order is the wire layout. Lists travel
 * as a count followed by that many elements, and nested types write or read their own fields. The
 * clear methods put every field back to its constructor value so an instance can be refilled and
 * reused.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Request made only of the four-field prefix that every request here starts with: szID, szSID,
/// nLANG and szGAMECODE, in that order.
/// </summary>
public class S_INFO_PLAYITEMREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;

	public S_INFO_PLAYITEMREQ()
	{
		// Strings start as empty, not null, and clear restores these same values.
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
	}

	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		// The order of these writes is the layout the receiver parses; reordering them or changing
		// a writer shifts every later field.
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		// nLANG is an int but goes through make_Byte, so it takes a byte-sized slot rather than
		// the Long slot that other numbers in these requests use.
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);

		// Only the first _nAddPos bytes of the array are sent, which is the amount written so far;
		// each request class passes its own id here.
		GameSocket.WritePacket((int)IK.S_INFO_PLAYITEMREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_PLAYITEMREQ()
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
/// Reply holding nothing but a count-prefixed list of stINFO_PLAYITEM entries.
/// </summary>
public class R_INFO_PLAYITEMREQ
{
	public List<stINFO_PLAYITEM> lPLAYITEMLIST;

	public R_INFO_PLAYITEMREQ(ByteBuffer[] bBuffer)
	{
		int lp=0;

		lp= 0;
		// The leading value is the element count. For example, 3 makes the loop below build three
		// entries, each taking its own fields from bBuffer in turn. A count of 0 or less leaves
		// the list empty.
		lp= PKMAKER.get_Long(bBuffer);

		lPLAYITEMLIST = new List<stINFO_PLAYITEM>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_PLAYITEM stPLAYITEMLISTSub = new stINFO_PLAYITEM();
// set reads from the same shared buffer, so each entry starts where the previous one ended.
stPLAYITEMLISTSub.set(bBuffer);
lPLAYITEMLIST.Add(stPLAYITEMLISTSub);
	}
	}
	~R_INFO_PLAYITEMREQ()
	{
	}
	/// <summary>
	/// Each entry is cleared before the list is emptied. The list object stays allocated, so later
	/// Count and Add calls keep working.
	/// </summary>
	public void clear()
	{
	for(int i0=0; i0<lPLAYITEMLIST.Count; ++i0)
	{
		stINFO_PLAYITEM ctPLAYITEMLISTSub = lPLAYITEMLIST[i0];
ctPLAYITEMLISTSub.clear();
	}
		lPLAYITEMLIST.Clear();
	}
}

public class S_INFO_GAMESTARTREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	/// <summary>
	/// The caller fills this before send. It is created empty in the constructor, so send on an
	/// untouched instance writes a count of 0.
	/// </summary>
	public List<stINFO_EQUIPPLAYITEM> lEQUIPITEM;
	public int nDEVICETYPE;

	public S_INFO_GAMESTARTREQ()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		lEQUIPITEM = new List<stINFO_EQUIPPLAYITEM>();
		nDEVICETYPE = 0;
	}

	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		int lp=0;

		lp= 0;
		// The count is taken from the list at send time and written ahead of the elements. This
		// matches how R_INFO_GAMESTARTREQ reads its own equip list: the count first, then the
		// entries.
		lp= lEQUIPITEM.Count;
		PKMAKER.make_Long(buffer, lp);
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_EQUIPPLAYITEM stEQUIPITEM = lEQUIPITEM[i0];
// Each element's get is handed the outgoing buffer, so the element data follows the count in list
// order.
stEQUIPITEM.get(buffer);
	}
		// nDEVICETYPE comes after the whole list, so the receiver reaches it only after consuming
		// every element.
		PKMAKER.make_Byte(buffer, nDEVICETYPE);

		GameSocket.WritePacket((int)IK.S_INFO_GAMESTARTREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_GAMESTARTREQ()
	{
	}
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		for(int i0=0; i0<lEQUIPITEM.Count; ++i0)
		{
			stINFO_EQUIPPLAYITEM ctEQUIPITEM = lEQUIPITEM[i0];
			ctEQUIPITEM.clear();
		}
		lEQUIPITEM.Clear();
		nDEVICETYPE = 0;
	}
}

/// <summary>
/// Start reply. Its fields are declared in the order they are read, with the equip list sitting
/// between nSETVALUE5 and nSETVALUE6.
/// </summary>
public class R_INFO_GAMESTARTREQ
{
	public int nCOIN_H;
	public int nCOIN_L;
	public int nCURGAMECNT;
	public int nGAMEIDX_H;
	public int nGAMEIDX_L;
	public int nMISSIONTYPE;
	public int nSETVALUE1;
	public int nSETVALUE2;
	public int nSETVALUE3;
	public int nSETVALUE4;
	public int nSETVALUE5;
	public List<stINFO_EQUIPPLAYITEM> lEQUIPITEM;
	public int nSETVALUE6;
	public int nSETVALUE7;
	public int nSETVALUE8;
	public int nSETVALUE9;
	public int nSETVALUE10;
	public string szMONTH;

	public R_INFO_GAMESTARTREQ(ByteBuffer[] bBuffer)
	{
		int lp=0;

		// The _H and _L values are two separate reads, _H first. Nothing here combines them;
		// callers receive both ints as they are.
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nGAMEIDX_H = PKMAKER.get_Long(bBuffer);
		nGAMEIDX_L = PKMAKER.get_Long(bBuffer);
		nMISSIONTYPE = PKMAKER.get_Long(bBuffer);
		nSETVALUE1 = PKMAKER.get_Long(bBuffer);
		nSETVALUE2 = PKMAKER.get_Long(bBuffer);
		nSETVALUE3 = PKMAKER.get_Long(bBuffer);
		nSETVALUE4 = PKMAKER.get_Long(bBuffer);
		nSETVALUE5 = PKMAKER.get_Long(bBuffer);
		lp= 0;
		// Count of equip entries. Every entry must be fully read before nSETVALUE6, because the
		// reads are strictly sequential.
		lp= PKMAKER.get_Long(bBuffer);

		lEQUIPITEM = new List<stINFO_EQUIPPLAYITEM>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_EQUIPPLAYITEM stEQUIPITEMSub = new stINFO_EQUIPPLAYITEM();
stEQUIPITEMSub.set(bBuffer);
lEQUIPITEM.Add(stEQUIPITEMSub);
	}
		nSETVALUE6 = PKMAKER.get_Long(bBuffer);
		nSETVALUE7 = PKMAKER.get_Long(bBuffer);
		nSETVALUE8 = PKMAKER.get_Long(bBuffer);
		nSETVALUE9 = PKMAKER.get_Long(bBuffer);
		nSETVALUE10 = PKMAKER.get_Long(bBuffer);
		// szMONTH is the last field, read as a string after the five trailing values.
		szMONTH = PKMAKER.get_String(bBuffer);
	}
	~R_INFO_GAMESTARTREQ()
	{
	}
	public void clear()
	{
		nCOIN_H = 0;
		nCOIN_L = 0;
		nCURGAMECNT = 0;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nMISSIONTYPE = 0;
		nSETVALUE1 = 0;
		nSETVALUE2 = 0;
		nSETVALUE3 = 0;
		nSETVALUE4 = 0;
		nSETVALUE5 = 0;
	for(int i0=0; i0<lEQUIPITEM.Count; ++i0)
	{
		stINFO_EQUIPPLAYITEM ctEQUIPITEM = lEQUIPITEM[i0];
ctEQUIPITEM.clear();
	}
		lEQUIPITEM.Clear();
		nSETVALUE6 = 0;
		nSETVALUE7 = 0;
		nSETVALUE8 = 0;
		nSETVALUE9 = 0;
		nSETVALUE10 = 0;
		szMONTH = string.Empty;
	}
}

/// <summary>
/// Result request: the shared prefix, five Long values, then a count-prefixed score log.
/// </summary>
public class S_INFO_GAMERESULTREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nGAMESCORE;
	public int nGAMEIDX_H;
	public int nGAMEIDX_L;
	public int nPLAYTIME;
	public int nPAUSETIME;
	public List<stINFO_SCORELOG> lSCORELOG;

	public S_INFO_GAMERESULTREQ()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMESCORE = 0;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nPLAYTIME = 0;
		nPAUSETIME = 0;
		lSCORELOG = new List<stINFO_SCORELOG>();
	}

	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		PKMAKER.make_Long(buffer, nGAMESCORE);
		// The two game index values travel as separate Longs, _H first, the same order in which
		// R_INFO_GAMESTARTREQ reads its nGAMEIDX pair.
		PKMAKER.make_Long(buffer, nGAMEIDX_H);
		PKMAKER.make_Long(buffer, nGAMEIDX_L);
		PKMAKER.make_Long(buffer, nPLAYTIME);
		PKMAKER.make_Long(buffer, nPAUSETIME);
		int lp=0;

		lp= 0;
		lp= lSCORELOG.Count;
		// Count of log entries. For example, 2 is followed by two entries, each written by its own
		// get; an empty list sends only the count 0.
		PKMAKER.make_Long(buffer, lp);
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_SCORELOG stSCORELOG = lSCORELOG[i0];
stSCORELOG.get(buffer);
	}
		GameSocket.WritePacket((int)IK.S_INFO_GAMERESULTREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_GAMERESULTREQ()
	{
	}
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nGAMESCORE = 0;
		nGAMEIDX_H = 0;
		nGAMEIDX_L = 0;
		nPLAYTIME = 0;
		nPAUSETIME = 0;
		for(int i0=0; i0<lSCORELOG.Count; ++i0)
		{
			stINFO_SCORELOG ctSCORELOG = lSCORELOG[i0];
			ctSCORELOG.clear();
		}
		lSCORELOG.Clear();
	}
}

/// <summary>
/// Result reply: thirteen Long values, a one-byte flag, a nested level block, then three more
/// Longs.
/// </summary>
public class R_INFO_GAMERESULTREQ
{
	public int nCOIN_H;
	public int nCOIN_L;
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nMAXGAMECNT;
	public int nCURGAMECNT;
	public int nCHARGETIME;
	public int nBESTSCORE;
	public int nGAMESCORE;
	public int nBONUSSCORE;
	public int nGETEXP;
	public int nGETCOIN;
	public int nGETGAMEMONEY;
	public int nISWEEKBEST;
	public stINFO_CASUALLEVEL stMYLEVEL;
	public int nBONUSPER;
	public int nLVUPPER;
	public int nLVUPCOIN;

	public R_INFO_GAMERESULTREQ(ByteBuffer[] bBuffer)
	{
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nCHARGETIME = PKMAKER.get_Long(bBuffer);
		nBESTSCORE = PKMAKER.get_Long(bBuffer);
		nGAMESCORE = PKMAKER.get_Long(bBuffer);
		nBONUSSCORE = PKMAKER.get_Long(bBuffer);
		nGETEXP = PKMAKER.get_Long(bBuffer);
		nGETCOIN = PKMAKER.get_Long(bBuffer);
		nGETGAMEMONEY = PKMAKER.get_Long(bBuffer);
		// nISWEEKBEST is read with get_Byte while its neighbours use get_Long, so it takes a
		// byte-sized slot. Switching the getter would misalign stMYLEVEL and everything after it.
		nISWEEKBEST = PKMAKER.get_Byte(bBuffer);

		// The level block is read in place by its own set, which consumes its fields before
		// nBONUSPER is read.
		stMYLEVEL = new stINFO_CASUALLEVEL();
stMYLEVEL.set(bBuffer);
		nBONUSPER = PKMAKER.get_Long(bBuffer);
		nLVUPPER = PKMAKER.get_Long(bBuffer);
		nLVUPCOIN = PKMAKER.get_Long(bBuffer);
	}
	~R_INFO_GAMERESULTREQ()
	{
	}
	public void clear()
	{
		nCOIN_H = 0;
		nCOIN_L = 0;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
		nBESTSCORE = 0;
		nGAMESCORE = 0;
		nBONUSSCORE = 0;
		nGETEXP = 0;
		nGETCOIN = 0;
		nGETGAMEMONEY = 0;
		nISWEEKBEST = 0;
		// stMYLEVEL is cleared in place rather than replaced, so any reference already taken to it
		// sees the result of its clear.
		stMYLEVEL.clear();
		nBONUSPER = 0;
		nLVUPPER = 0;
		nLVUPCOIN = 0;
	}
}

/// <summary>
/// Purchase request: the shared prefix followed by szITEMCODE.
/// </summary>
public class S_INFO_PURCHASINGREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public string szITEMCODE;

	public S_INFO_PURCHASINGREQ()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		szITEMCODE = string.Empty;
	}

	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, szID);
		PKMAKER.make_String(buffer, szSID);
		PKMAKER.make_Byte(buffer, nLANG);
		PKMAKER.make_String(buffer, szGAMECODE);
		PKMAKER.make_String(buffer, szITEMCODE);

		GameSocket.WritePacket((int)IK.S_INFO_PURCHASINGREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_PURCHASINGREQ()
	{
	}
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		szITEMCODE = string.Empty;
	}
}

public class R_INFO_PURCHASINGREQ
{
	public int nISSUCCESS;
	public string szRESULTMSG;
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	public int nMAXGAMECNT;
	public int nCURGAMECNT;

	public R_INFO_PURCHASINGREQ(ByteBuffer[] bBuffer)
	{
		// The success flag is one byte and comes first, followed by the message string. The
		// balance and count fields are always read after them, whatever the flag holds.
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
		nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
	}
	~R_INFO_PURCHASINGREQ()
	{
	}
	public void clear()
	{
		nISSUCCESS = 0;
		szRESULTMSG = string.Empty;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
	}
}

/// <summary>
/// Same layout as S_INFO_PLAYITEMREQ; only the id passed to WritePacket differs.
/// </summary>
public class S_INFO_NOTICEINFOREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;

	public S_INFO_NOTICEINFOREQ()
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

		GameSocket.WritePacket((int)IK.S_INFO_NOTICEINFOREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_NOTICEINFOREQ()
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
/// Notice reply: two lists, each with its own count, followed by five counters.
/// </summary>
public class R_INFO_NOTICEINFOREQ
{
	public List<stINFO_RANKINFO> lRANKLIST;
	public List<stINFO_GIFTBOXMSG> lGIFTLIST;
	public int nMAXGAMECNT;
	public int nCURGAMECNT;
	public int nCHARGETIME;
	public int nRESETTIME;
	public int nNEWMSGCNT;

	public R_INFO_NOTICEINFOREQ(ByteBuffer[] bBuffer)
	{
		int lp=0;

		lp= 0;
		// Two count-prefixed lists follow back to back. For example: 2, two rank entries, then 1,
		// one gift entry. Each count is read only after the previous list has been fully consumed.
		lp= PKMAKER.get_Long(bBuffer);

		lRANKLIST = new List<stINFO_RANKINFO>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_RANKINFO stRANKLISTSub = new stINFO_RANKINFO();
stRANKLISTSub.set(bBuffer);
lRANKLIST.Add(stRANKLISTSub);
	}
		// lp is reused for the second count, because the rank loop is finished with it.
		lp= 0;
		lp= PKMAKER.get_Long(bBuffer);

		lGIFTLIST = new List<stINFO_GIFTBOXMSG>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_GIFTBOXMSG stGIFTLISTSub = new stINFO_GIFTBOXMSG();
stGIFTLISTSub.set(bBuffer);
lGIFTLIST.Add(stGIFTLISTSub);
	}
		// The counters come after both lists, so where they sit in the buffer depends on how much
		// data the entries took.
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nCHARGETIME = PKMAKER.get_Long(bBuffer);
		nRESETTIME = PKMAKER.get_Long(bBuffer);
		nNEWMSGCNT = PKMAKER.get_Long(bBuffer);
	}
	~R_INFO_NOTICEINFOREQ()
	{
	}
	/// <summary>
	/// Both lists are emptied but kept as objects, so the instance can be reused.
	/// </summary>
	public void clear()
	{
	for(int i0=0; i0<lRANKLIST.Count; ++i0)
	{
		stINFO_RANKINFO ctRANKLISTSub = lRANKLIST[i0];
ctRANKLISTSub.clear();
	}
		lRANKLIST.Clear();
	for(int i0=0; i0<lGIFTLIST.Count; ++i0)
	{
		stINFO_GIFTBOXMSG ctGIFTLISTSub = lGIFTLIST[i0];
ctGIFTLISTSub.clear();
	}
		lGIFTLIST.Clear();
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
		nRESETTIME = 0;
		nNEWMSGCNT = 0;
	}
}

/// <summary>
/// Same layout as S_INFO_PLAYITEMREQ; only the id passed to WritePacket differs.
/// </summary>
public class S_INFO_PLAYITEMINFOREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;

	public S_INFO_PLAYITEMINFOREQ()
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

		GameSocket.WritePacket((int)IK.S_INFO_PLAYITEMINFOREQ, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_PLAYITEMINFOREQ()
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
/// Carries the same three counters that R_INFO_GAMERESULTREQ and R_INFO_NOTICEINFOREQ read, and
/// nothing else.
/// </summary>
public class R_INFO_PLAYITEMINFOREQ
{
	public int nMAXGAMECNT;
	public int nCURGAMECNT;
	public int nCHARGETIME;

	public R_INFO_PLAYITEMINFOREQ(ByteBuffer[] bBuffer)
	{
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nCHARGETIME = PKMAKER.get_Long(bBuffer);
	}
	~R_INFO_PLAYITEMINFOREQ()
	{
	}
	public void clear()
	{
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
	}
}

/// <summary>
/// Same layout as S_INFO_PLAYITEMREQ; only the id passed to WritePacket differs.
/// </summary>
public class S_INFO_CASUALSHOPINFO
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;

	public S_INFO_CASUALSHOPINFO()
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

		GameSocket.WritePacket((int)IK.S_INFO_CASUALSHOPINFO, buffer.array(), buffer._nAddPos);
	}

	~S_INFO_CASUALSHOPINFO()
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
/// Shop reply: four balance values, then three count-prefixed lists.
/// </summary>
public class R_INFO_CASUALSHOPINFO
{
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	public List<stINFO_CASUALGAMEITEM> lGAMEITEM;
	public List<stINFO_CASUALSMSONCASH> lSMSONCASH;
	public List<stINFO_TRANSACTION> lTRANSACTION;

	public R_INFO_CASUALSHOPINFO(ByteBuffer[] bBuffer)
	{
		int lp=0;

		// The balances are read first, then the lists in a fixed order: game items, SMSONCASH
		// entries, transactions.
		nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		lp= 0;
		// Each list's count is read right before its loop, so a zero count moves straight on to
		// the next count.
		lp= PKMAKER.get_Long(bBuffer);

		lGAMEITEM = new List<stINFO_CASUALGAMEITEM>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_CASUALGAMEITEM stGAMEITEMListSub = new stINFO_CASUALGAMEITEM();
stGAMEITEMListSub.set(bBuffer);
		lGAMEITEM.Add(stGAMEITEMListSub);
	}
		lp= 0;
		lp= PKMAKER.get_Long(bBuffer);

		lSMSONCASH = new List<stINFO_CASUALSMSONCASH>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_CASUALSMSONCASH stSMSONCASHListSub = new stINFO_CASUALSMSONCASH();
stSMSONCASHListSub.set(bBuffer);
		lSMSONCASH.Add(stSMSONCASHListSub);
	}
		lp= 0;
		// The transaction list is last. Its count is read only after every SMSONCASH entry has
		// consumed its fields.
		lp= PKMAKER.get_Long(bBuffer);

		lTRANSACTION = new List<stINFO_TRANSACTION>();
	for(int i0=0; i0<lp; ++i0)
	{
		stINFO_TRANSACTION stTRANSACTIONSub = new stINFO_TRANSACTION();
stTRANSACTIONSub.set(bBuffer);
lTRANSACTION.Add(stTRANSACTIONSub);
	}
	}
	~R_INFO_CASUALSHOPINFO()
	{
	}
	/// <summary>
	/// Resets the balances and empties all three lists, keeping the list objects so the instance
	/// stays usable.
	/// </summary>
	public void clear()
	{
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
	for(int i0=0; i0<lGAMEITEM.Count; ++i0)
	{
		stINFO_CASUALGAMEITEM ctGAMEITEMList = lGAMEITEM[i0];
ctGAMEITEMList.clear();
	}
		lGAMEITEM.Clear();
	for(int i0=0; i0<lSMSONCASH.Count; ++i0)
	{
		stINFO_CASUALSMSONCASH ctSMSONCASHList = lSMSONCASH[i0];
ctSMSONCASHList.clear();
	}
		lSMSONCASH.Clear();
	for(int i0=0; i0<lTRANSACTION.Count; ++i0)
	{
		stINFO_TRANSACTION ctTRANSACTIONSub = lTRANSACTION[i0];
ctTRANSACTIONSub.clear();
	}
		lTRANSACTION.Clear();
	}
}
