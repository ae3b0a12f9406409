/*
 * Lobby traffic is handled by pairs of message classes. Each S_ class holds outgoing fields that
 * the caller fills in and then sends with send. send writes the fields in a fixed order into a new
 * ByteBuffer through PKMAKER and passes the bytes to GameSocket.WritePacket under a fixed packet
 * number. Each R_ class parses one incoming payload in its constructor, reading fields from the
 * ByteBuffer array in the same order the server wrote them. Nested records such as stGAMEROOMINFO,
 * stLEVEL or stPHOTO_INFO read their own part of that same stream through set. Every class also
 * has a clear that resets its fields to empty strings, zeros or null, and a finalizer that calls
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Room settings for a create request. The caller assigns the public fields after construction and
/// then calls send.
/// </summary>
public class S_GAMEROOMCREATE
{
	public string szNAME;
	public string szPWD;
	public int nMAX;
	public int nOPEN;
	public int nRULE1;
	public int nRULE2;
	public int nRULE3;
	public int nRULE4;
	public int nRULE5;
	public int nMINHMONEY;
	public int nMINLMONEY;
	public int nHIPANMONEY;
	public int nLOPANMONEY;
	public int nVIEWPEOPLE; 
	public int nIPBLOCK;
	/// <summary>
	/// Sets every field to empty or zero, the same state clear leaves, so an unchanged object sends
	/// blank strings and zeros.
	/// </summary>
	public S_GAMEROOMCREATE() 
	{
		szNAME = string.Empty;
		szPWD = string.Empty;
		nMAX = 0;
		nOPEN = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nMINHMONEY = 0;
		nMINLMONEY = 0;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nVIEWPEOPLE = 0;
		nIPBLOCK = 0;
	}
    /// <summary>
    /// The write order here is the wire layout: two strings, seven make_Byte fields, four make_Long
    /// fields, then two more make_Byte fields. Moving a line or swapping a make_ call changes what
    /// the receiver parses.
    /// </summary>
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szNAME);
		PKMAKER.make_String(bBuffer, szPWD);
		PKMAKER.make_Byte(bBuffer, nMAX);
		PKMAKER.make_Byte(bBuffer, nOPEN);
		PKMAKER.make_Byte(bBuffer, nRULE1);
		PKMAKER.make_Byte(bBuffer, nRULE2);
		PKMAKER.make_Byte(bBuffer, nRULE3);
		PKMAKER.make_Byte(bBuffer, nRULE4);
		PKMAKER.make_Byte(bBuffer, nRULE5);
		// The four money values use make_Long, while the count, open flag and rule values above
		// use make_Byte. Each field's writer must match the reader on the other side.
		PKMAKER.make_Long(bBuffer, nMINHMONEY);
		PKMAKER.make_Long(bBuffer, nMINLMONEY);
		PKMAKER.make_Long(bBuffer, nHIPANMONEY);
		PKMAKER.make_Long(bBuffer, nLOPANMONEY);
		PKMAKER.make_Byte(bBuffer, nVIEWPEOPLE);
		PKMAKER.make_Byte(bBuffer, nIPBLOCK);

		// A new ByteBuffer is built on each send, so bytes from one call never mix with another's.
		// Its array and _nAddPos are handed to WritePacket together with the packet number 1013.
		GameSocket.WritePacket((int)PK.S_GAMEROOMCREATE, bBuffer.array(), bBuffer._nAddPos);
	}

	/// <summary>
	/// Calls clear when the object is finalized; no other code here depends on this.
	/// </summary>
	~S_GAMEROOMCREATE()  
	{
		clear();
	}

	public void clear() 
	{
		szNAME = string.Empty;
		szPWD = string.Empty;
		nMAX = 0;
		nOPEN = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nMINHMONEY = 0;
		nMINLMONEY = 0;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nVIEWPEOPLE = 0;
		nIPBLOCK = 0;
	}
}
/// <summary>
/// The payload is a single stGAMEROOMINFO, which its own set parses from the buffer array.
/// </summary>
public class R_GAMEROOMCREATE
{
	public stGAMEROOMINFO stROOM;
	public R_GAMEROOMCREATE(ByteBuffer[] bBuffer)
    {
		stROOM = new stGAMEROOMINFO();
		stROOM.set(ref bBuffer);
	}

	/// <summary>
	/// stROOM is always assigned in the constructor, so it is non-null here for any object whose
	/// constructor finished.
	/// </summary>
	public void clear()  
	{
		stROOM.clear();
	}
}
/// <summary>
/// The payload is one string, read into szERRMSG.
/// </summary>
public class R_GAMEROOMCREATEERROR
{
	public string szERRMSG;
	public R_GAMEROOMCREATEERROR(ByteBuffer[] bBuffer)
    {
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_GAMEROOMCREATEERROR() 
	{
		clear();
	}

	public void clear()  
	{
		szERRMSG = string.Empty;
	}
}
/// <summary>
/// Same layout as R_GAMEROOMCREATE: one stGAMEROOMINFO record and nothing else.
/// </summary>
public class R_GAMEROOMONEINSERT
{
	public stGAMEROOMINFO stROOM;
	public R_GAMEROOMONEINSERT(ByteBuffer[] bBuffer)
    {
		stROOM = new stGAMEROOMINFO();
		stROOM.set(ref bBuffer);
	}

	public void clear()  
	{
		stROOM.clear();
	}
}
/// <summary>
/// The only field is nNO, read with get_Long.
/// </summary>
public class R_GAMEROOMONEDELETE
{
	public int nNO;
	public R_GAMEROOMONEDELETE(ByteBuffer[] bBuffer)
    {
		nNO = PKMAKER.get_Long(bBuffer);
	}

	~R_GAMEROOMONEDELETE() 
	{
		clear();
	}

	public void clear() 
	{
		nNO = 0;
	}
}
/// <summary>
/// Two ID strings, two byte fields, then two raw byte arrays. The arrays go through make_ByteArray
/// rather than make_String, so the caller picks their byte encoding before assigning them.
/// </summary>
public class S_BADIDSINGO
{
	public string szID;
	public string szBADID;
	public int nSINGOGUBUN;
	public int nSINGOTYPE;
	public byte[] szCHATMSG;
	public byte[] szREASON;
	public S_BADIDSINGO() 
	{
		szID = string.Empty;
		szBADID = string.Empty;
		nSINGOGUBUN = 0;
		nSINGOTYPE = 0;
		// Both arrays start as null, and clear sets them back to null. send passes them to
		// make_ByteArray as they stand, so the caller assigns them first when the report needs
		// that content.
		szCHATMSG = null;
		szREASON = null;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szBADID);
		PKMAKER.make_Byte(bBuffer, nSINGOGUBUN);
		PKMAKER.make_Byte(bBuffer, nSINGOTYPE);
		PKMAKER.make_ByteArray(bBuffer, szCHATMSG);
		PKMAKER.make_ByteArray(bBuffer, szREASON);

		// Packet number 1018 carries the report.
		GameSocket.WritePacket((int)PK.S_BADIDSINGO, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_BADIDSINGO()  
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		szBADID = string.Empty;
		nSINGOGUBUN = 0;
		nSINGOTYPE = 0;
		szCHATMSG = null;
		szREASON = null;
	}
}
/// <summary>
/// The payload is one stLOBBYUSERINFO record, parsed by its set.
/// </summary>
public class R_LOBBYUSERINFOMOD
{
	public stLOBBYUSERINFO stUSER;
	public R_LOBBYUSERINFOMOD(ByteBuffer[] bBuffer)
    {
		stUSER = new stLOBBYUSERINFO();
		stUSER.set(ref bBuffer);
	}

	~R_LOBBYUSERINFOMOD() 
	{
		clear();
	}

	public void clear()  
	{
		stUSER.clear();
	}
}
/// <summary>
/// The field declarations follow the constructor's read order, which is the wire order.
/// </summary>
public class R_GAMEROOMINVITE
{
    public string szID;
    public int nSEX;
    public stLEVEL stLV;
    public stPHOTO_INFO stPHOTO;
    public int nGAME;
    public int nWIN;
    public int nLOSE;
    public int nHPOINT;
    public int nLPOINT;
    public int nROOMNO;
    public string szPWD;
    public int nISVIRTUALROOM;
    public int nRULE1;
    public int nRULE2;
    public int nRULE3;
    public int nRULE4;
    public int nRULE5;
    public int nPANMONEY_H;
    public int nPANMONEY_L;
    public int nMIN_LIMIT_HI;
    public int nMIN_LIMIT_LO;
    public int nMAX_LIMIT_HI;
    public int nMAX_LIMIT_LO;
    public int nVIPTYPE;
    /// <summary>
    /// Reads one field after another: ID and sex, then the stLEVEL and stPHOTO_INFO records, then
    /// five longs, the room number and password, six byte flags, six money and limit longs and a
    /// final byte. One misplaced read shifts every later field.
    /// </summary>
    public R_GAMEROOMINVITE(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		// The nested records must be read at exactly this point, between nSEX and nGAME, because
		// each one advances the same stream.
		stLV = new stLEVEL();
		stLV.set(ref bBuffer);
		stPHOTO = new stPHOTO_INFO();
		stPHOTO.set(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nHPOINT = PKMAKER.get_Long(bBuffer);
		nLPOINT = PKMAKER.get_Long(bBuffer);
		nROOMNO = PKMAKER.get_Long(bBuffer);
		szPWD = PKMAKER.get_String(bBuffer);
		nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
		nRULE1 = PKMAKER.get_Byte(bBuffer);
		nRULE2 = PKMAKER.get_Byte(bBuffer);
		nRULE3 = PKMAKER.get_Byte(bBuffer);
		nRULE4 = PKMAKER.get_Byte(bBuffer);
		nRULE5 = PKMAKER.get_Byte(bBuffer);
		nPANMONEY_H = PKMAKER.get_Long(bBuffer);
		nPANMONEY_L = PKMAKER.get_Long(bBuffer);
		nMIN_LIMIT_HI = PKMAKER.get_Long(bBuffer);
		nMIN_LIMIT_LO = PKMAKER.get_Long(bBuffer);
		nMAX_LIMIT_HI = PKMAKER.get_Long(bBuffer);
		nMAX_LIMIT_LO = PKMAKER.get_Long(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}

	/// <summary>
	/// Clears the nested records in place instead of dropping them, so stLV and stPHOTO stay as
	/// empty instances.
	/// </summary>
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
		nROOMNO = 0;
		szPWD = string.Empty;
		nISVIRTUALROOM = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nPANMONEY_H = 0;
		nPANMONEY_L = 0;
		nMIN_LIMIT_HI = 0;
		nMIN_LIMIT_LO = 0;
		nMAX_LIMIT_HI = 0;
		nMAX_LIMIT_LO = 0;
		nVIPTYPE = 0;
	}
}
/// <summary>
/// Carries one stGAMEROOMINFO, the same layout as the room create and insert messages.
/// </summary>
public class R_LOBBYROOMMOD
{
	public stGAMEROOMINFO stROOM;
	public R_LOBBYROOMMOD(ByteBuffer[] bBuffer)
    {
		stROOM = new stGAMEROOMINFO();
		stROOM.set(ref bBuffer);
	}

	~R_LOBBYROOMMOD() 
	{
		clear();
	}

	public void clear()  
	{
		stROOM.clear();
	}
}
/// <summary>
/// The only payload is szID, written as a string under packet 1022.
/// </summary>
public class S_LOBBYUSERINFOREQUEST
{
	public string szID;
	public S_LOBBYUSERINFOREQUEST() 
	{
		szID = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);

		GameSocket.WritePacket((int)PK.S_LOBBYUSERINFOREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYUSERINFOREQUEST()  
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
	}
}
public class R_LOBBYUSERINFOREQUEST
{
    public string szID;
    public string szNAME;
    /// <summary>
    /// szAGE arrives as a string and is not converted to a number here.
    /// </summary>
    public string szAGE;
    public int nSEX;
    public stLEVEL stLV;
    public stPHOTO_INFO stPHOTO;
    public int nHMONEY;
    public int nLMONEY;
    public int nGAME;
    public int nWIN;
    public int nLOSE;
    public int nDISCOUNT;
    public int nVIPTYPE;
    public int nISFRIEND;
    public int nLIKECNT;
    public string szSTATUSMSG;
    public int nGAMETYPE;
    /// <summary>
    /// Wire order: three strings, a sex byte, the stLEVEL and stPHOTO_INFO records, six longs, two
    /// bytes, a long, a string and a final byte.
    /// </summary>
    public R_LOBBYUSERINFOREQUEST(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		szNAME = PKMAKER.get_String(bBuffer);
		szAGE = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		stLV = new stLEVEL();
		stLV.set(ref bBuffer);
		stPHOTO = new stPHOTO_INFO();
		stPHOTO.set(bBuffer);
		nHMONEY = PKMAKER.get_Long(bBuffer);
		nLMONEY = PKMAKER.get_Long(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nDISCOUNT = PKMAKER.get_Long(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
		nISFRIEND = PKMAKER.get_Byte(bBuffer);
		nLIKECNT = PKMAKER.get_Long(bBuffer);
		szSTATUSMSG = PKMAKER.get_String(bBuffer);
		nGAMETYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYUSERINFOREQUEST() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		szNAME = string.Empty;
		szAGE = string.Empty;
		nSEX = 0;
		stLV.clear();
		stPHOTO.clear();
		nHMONEY = 0;
		nLMONEY = 0;
		nGAME = 0;
		nWIN = 0;
		nLOSE = 0;
		nDISCOUNT = 0;
		nVIPTYPE = 0;
		nISFRIEND = 0;
		nLIKECNT = 0;
		szSTATUSMSG = string.Empty;
		nGAMETYPE = 0;
	}
}
/// <summary>
/// The payload is one string, read into szERRMSG.
/// </summary>
public class R_LOBBYUSERINFOREQUESTERROR
{
	public string szERRMSG;
	public R_LOBBYUSERINFOREQUESTERROR(ByteBuffer[] bBuffer)
    {
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_LOBBYUSERINFOREQUESTERROR() 
	{
		clear();
	}

	public void clear()  
	{
		szERRMSG = string.Empty;
	}
}
/// <summary>
/// The five settings are each written as one make_Byte field, in declaration order, under packet
/// 1025.
/// </summary>
public class S_INVITESETUP
{
	public int nINVITE;
	public int nALLMESSAGE;
	public int nGAMEMESSAGE;
	public int nVOICENUM;
	public int nAVTIDX;
	public S_INVITESETUP() 
	{
		nINVITE = 0;
		nALLMESSAGE = 0;
		nGAMEMESSAGE = 0;
		nVOICENUM = 0;
		nAVTIDX = 0;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nINVITE);
		PKMAKER.make_Byte(bBuffer, nALLMESSAGE);
		PKMAKER.make_Byte(bBuffer, nGAMEMESSAGE);
		PKMAKER.make_Byte(bBuffer, nVOICENUM);
		PKMAKER.make_Byte(bBuffer, nAVTIDX);

		GameSocket.WritePacket((int)PK.S_INVITESETUP, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INVITESETUP()  
	{
		clear();
	}

	public void clear() 
	{
		nINVITE = 0;
		nALLMESSAGE = 0;
		nGAMEMESSAGE = 0;
		nVOICENUM = 0;
		nAVTIDX = 0;
	}
}
/// <summary>
/// Carries an ID plus nINVITE and nAVTIDX. The message and voice settings from S_INVITESETUP are
/// not part of this payload.
/// </summary>
public class R_INVITESETUP
{
	public string szID;
	public int nINVITE;
	public int nAVTIDX;
	public R_INVITESETUP(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		nINVITE = PKMAKER.get_Byte(bBuffer);
		nAVTIDX = PKMAKER.get_Byte(bBuffer);
	}

	~R_INVITESETUP() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		nINVITE = 0;
		nAVTIDX = 0;
	}
}
/// <summary>
/// The channel number is written as a byte and the room number as a long. Channel numbers are also
/// one byte in S_CHECKINCHANNEL and R_CHECKINCHANNEL.
/// </summary>
public class S_JACKPOT_OPEN
{
    public int nCHNO;
    public int nROOMNO;
    public string szID;
    public string szJOKBO;
    public S_JACKPOT_OPEN() 
    {
		nCHNO = 0;
		nROOMNO = 0;
		szID = string.Empty;
		szJOKBO = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nCHNO);
		PKMAKER.make_Long(bBuffer, nROOMNO);
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szJOKBO);

		GameSocket.WritePacket((int)PK.S_JACKPOT_OPEN, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_JACKPOT_OPEN()  
	{
		clear();
	}

	public void clear() 
	{
		nCHNO = 0;
		nROOMNO = 0;
		szID = string.Empty;
		szJOKBO = string.Empty;
	}
}
/// <summary>
/// Reads the room number, a message, one money pair, an ID, then a second money pair. nGETHMONEY
/// and nGETLMONEY come after szID and are separate from nHMONEY and nLMONEY.
/// </summary>
public class R_JACKPOTREFRESH
{
	public int nROOMNO;
	public string szJACKPOTMSG;
	public int nHMONEY;
	public int nLMONEY;
	public string szID;
	public int nGETHMONEY;
	public int nGETLMONEY;
	public R_JACKPOTREFRESH(ByteBuffer[] bBuffer)
    {
		nROOMNO = PKMAKER.get_Long(bBuffer);
		szJACKPOTMSG = PKMAKER.get_String(bBuffer);
		nHMONEY = PKMAKER.get_Long(bBuffer);
		nLMONEY = PKMAKER.get_Long(bBuffer);
		szID = PKMAKER.get_String(bBuffer);
		nGETHMONEY = PKMAKER.get_Long(bBuffer);
		nGETLMONEY = PKMAKER.get_Long(bBuffer);
	}

	~R_JACKPOTREFRESH() 
	{
		clear();
	}

	public void clear()  
	{
		nROOMNO = 0;
		szJACKPOTMSG = string.Empty;
		nHMONEY = 0;
		nLMONEY = 0;
		szID = string.Empty;
		nGETHMONEY = 0;
		nGETLMONEY = 0;
	}
}
/// <summary>
/// Sends sender ID, receiver ID and text as three strings under packet 1029. The caller supplies
/// the sender ID; nothing here fills it in.
/// </summary>
public class S_LOBBYJJOKJIMESSAGE
{
	public string szSENDID;
	public string szRECEIVEID;
	public string szJJOKJIMSG;
	public S_LOBBYJJOKJIMESSAGE() 
    {
		szSENDID = string.Empty;
		szRECEIVEID = string.Empty;
		szJJOKJIMSG = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szSENDID);
		PKMAKER.make_String(bBuffer, szRECEIVEID);
		PKMAKER.make_String(bBuffer, szJJOKJIMSG);

		GameSocket.WritePacket((int)PK.S_LOBBYJJOKJIMESSAGE, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYJJOKJIMESSAGE()  
	{
		clear();
	}

	public void clear() 
	{
		szSENDID = string.Empty;
		szRECEIVEID = string.Empty;
		szJJOKJIMSG = string.Empty;
	}
}
/// <summary>
/// The incoming form adds szPHOTO and nPHOTOVER between the IDs and the text, plus a trailing
/// nVIPTYPE byte. It does not mirror the outgoing layout.
/// </summary>
public class R_LOBBYJJOKJIMESSAGE
{
	public string szSENDID;
	public string szRECEIVEID;
	public string szPHOTO;
	public int nPHOTOVER;
	public string szJJOKJIMSG;
	public int nVIPTYPE;
	public R_LOBBYJJOKJIMESSAGE(ByteBuffer[] bBuffer)
	{
		szSENDID = PKMAKER.get_String(bBuffer);
		szRECEIVEID = PKMAKER.get_String(bBuffer);
		szPHOTO = PKMAKER.get_String(bBuffer);
		nPHOTOVER = PKMAKER.get_Long(bBuffer);
		szJJOKJIMSG = PKMAKER.get_String(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYJJOKJIMESSAGE() 
	{
		clear();
	}

	public void clear() 
	{
		szSENDID = string.Empty;
		szRECEIVEID = string.Empty;
		szPHOTO = string.Empty;
		nPHOTOVER = 0;
		szJJOKJIMSG = string.Empty;
		nVIPTYPE = 0;
	}
}
/// <summary>
/// Holds an ID and a one-byte nINDEX, with no message string.
/// </summary>
public class R_LOBBYJJOKJIMESSAGEERROR
{
	public string szID;
	public int nINDEX;
	public R_LOBBYJJOKJIMESSAGEERROR(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		nINDEX = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYJJOKJIMESSAGEERROR() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		nINDEX = 0;
	}
}
/// <summary>
/// Only the receiver and the text are sent, yet R_LOBBYONECHATMSG reads a szSENDID.
/// </summary>
public class S_LOBBYONECHATMSG
{
	public string szRECEIVEID;
	public string szCMSG;
	public S_LOBBYONECHATMSG() 
    {
		szRECEIVEID = string.Empty;
		szCMSG = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szRECEIVEID);
		PKMAKER.make_String(bBuffer, szCMSG);

		GameSocket.WritePacket((int)PK.S_LOBBYONECHATMSG, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYONECHATMSG()  
	{
		clear();
	}

	public void clear() 
	{
		szRECEIVEID = string.Empty;
		szCMSG = string.Empty;
	}
}
public class R_LOBBYONECHATMSG
{
	public string szSENDID;
	public string szCMSG;
	public int nMSGCOLOR;
	/// <summary>
	/// Reads sender, text, then nMSGCOLOR as a trailing byte.
	/// </summary>
	public R_LOBBYONECHATMSG(ByteBuffer[] bBuffer)
	{
		szSENDID = PKMAKER.get_String(bBuffer);
		szCMSG = PKMAKER.get_String(bBuffer);
		nMSGCOLOR = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYONECHATMSG() 
	{
		clear();
	}

	public void clear() 
	{
		szSENDID = string.Empty;
		szCMSG = string.Empty;
		nMSGCOLOR = 0;
	}
}
/// <summary>
/// The outgoing and incoming emoticon classes share one layout, a string then a byte. The outgoing
/// form uses packet 1034.
/// </summary>
public class S_LOBBYEMOTICONSEND
{
	public string szID;
	public int nEINDEX;
	public S_LOBBYEMOTICONSEND() 
	{
		szID = string.Empty;
		nEINDEX = 0;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_Byte(bBuffer, nEINDEX);

		GameSocket.WritePacket((int)PK.S_LOBBYEMOTICONSEND, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYEMOTICONSEND()  
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		nEINDEX = 0;
	}
}
public class R_LOBBYEMOTICONSEND
{
	public string szID;
	public int nEINDEX;
	public R_LOBBYEMOTICONSEND(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		nEINDEX = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYEMOTICONSEND() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		nEINDEX = 0;
	}
}
/// <summary>
/// The position goes out as the ID string followed by two longs, the same layout
/// R_LOBBYAVATARPOSITION reads back.
/// </summary>
public class S_LOBBYAVATARPOSITION
{
	public string szID;
	public int nPOSX;
	public int nPOSY;
	public S_LOBBYAVATARPOSITION() 
    {
		szID = string.Empty;
		nPOSX = 0;
		nPOSY = 0;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_Long(bBuffer, nPOSX);
		PKMAKER.make_Long(bBuffer, nPOSY);

		GameSocket.WritePacket((int)PK.S_LOBBYAVATARPOSITION, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYAVATARPOSITION()  
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		nPOSX = 0;
		nPOSY = 0;
	}
}
public class R_LOBBYAVATARPOSITION
{
	public string szID;
	public int nPOSX;
	public int nPOSY;
	public R_LOBBYAVATARPOSITION(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		nPOSX = PKMAKER.get_Long(bBuffer);
		nPOSY = PKMAKER.get_Long(bBuffer);
	}

	~R_LOBBYAVATARPOSITION() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;

        nPOSX = 0;
        nPOSY = 0;
	}
}
/// <summary>
/// A request whose only payload is the nCHLVL byte, under packet 1038.
/// </summary>
public class S_LOBBYCHANNELLISTINFO
{
	public int nCHLVL;
	public S_LOBBYCHANNELLISTINFO() 
	{
		nCHLVL = 0;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nCHLVL);

		GameSocket.WritePacket((int)PK.S_LOBBYCHANNELLISTINFO, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYCHANNELLISTINFO()  
	{
		clear();
	}

	public void clear() 
	{
		nCHLVL = 0;
	}
}
/// <summary>
/// Two lists follow one another on the wire, each preceded by its count as a long: first the
/// stCHANNELNAMELIST records, then the stCHANNELLISTINFO records.
/// </summary>
public class R_LOBBYCHANNELLISTINFO
{
	public List<stCHANNELNAMELIST> lCHNAMELIST;
	public List<stCHANNELLISTINFO> lCHANNELLIST;
	public R_LOBBYCHANNELLISTINFO(ByteBuffer[] bBuffer)
    {
		int i = 0;

		lCHNAMELIST = new List<stCHANNELNAMELIST>();
		// Example: the payload holds count 2, two name records, count 3 and three channel records,
		// so the lists end up with 2 and 3 entries. A count of zero or below skips the loop and
		// leaves that list empty but non-null.
		i = PKMAKER.get_Long(bBuffer);
		for (int ii = 0; ii < i; ii++) 
		{
			// A new record is created for each entry, so every list element is a separate object
			// filled by set.
			stCHANNELNAMELIST chnamelist = new stCHANNELNAMELIST();
			chnamelist.set(ref bBuffer);
			lCHNAMELIST.Add(chnamelist);
		}

		i = 0;
		lCHANNELLIST = new List<stCHANNELLISTINFO>();
		// This count lines up only after every name record has consumed its bytes, so the first
		// loop has to finish before this read.
		i = PKMAKER.get_Long(bBuffer);
		for (int ii = 0; ii < i; ii++) 
		{
			stCHANNELLISTINFO chlist = new stCHANNELLISTINFO();
			chlist.set(ref bBuffer);
			lCHANNELLIST.Add(chlist);
		}
	}

	~R_LOBBYCHANNELLISTINFO() 
	{
		clear();
	}

	/// <summary>
	/// Clears each record and then empties both lists. The lists themselves stay allocated.
	/// </summary>
	public void clear() 
	{
		for (int ii = 0; ii < lCHNAMELIST.Count; ii++) 
		{
			stCHANNELNAMELIST chnamelist = lCHNAMELIST[ii];
			chnamelist.clear();
		}
		lCHNAMELIST.Clear();
		for (int ii = 0; ii < lCHANNELLIST.Count; ii++) 
		{
			stCHANNELLISTINFO chlist = lCHANNELLIST[ii];
			chlist.clear();
		}
		lCHANNELLIST.Clear();
	}
}
/// <summary>
/// Sends the channel number as one byte under packet 1040.
/// </summary>
public class S_CHECKINCHANNEL
{
	public int nCHNO;
	public S_CHECKINCHANNEL() 
	{
		nCHNO = 0;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nCHNO);

		GameSocket.WritePacket((int)PK.S_CHECKINCHANNEL, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_CHECKINCHANNEL()  
	{
		clear();
	}

	public void clear() 
	{
		nCHNO = 0;
	}
}
public class R_CHECKINCHANNEL
{
	public int nISSUCCESS;
	public string szIP;
	public int nPORT;
	public int nCHNO;
	/// <summary>
	/// All four fields are read whatever nISSUCCESS holds, so szIP, nPORT and nCHNO come from the
	/// payload even when the flag is zero.
	/// </summary>
	public R_CHECKINCHANNEL(ByteBuffer[] bBuffer)
    {
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szIP = PKMAKER.get_String(bBuffer);
		nPORT = PKMAKER.get_Long(bBuffer);
		nCHNO = PKMAKER.get_Byte(bBuffer);
	}

	~R_CHECKINCHANNEL() 
	{
		clear();
	}

	public void clear() 
	{
		nISSUCCESS = 0;
		szIP = string.Empty;
		nPORT = 0;
		nCHNO = 0;
	}
}
/// <summary>
/// A request with no payload. send writes nothing into the buffer and calls WritePacket with packet
/// number 1042.
/// </summary>
public class S_SUPERHOSTISUSEDREQUEST
{
	public S_SUPERHOSTISUSEDREQUEST() 
	{
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		GameSocket.WritePacket((int)PK.S_SUPERHOSTISUSEDREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_SUPERHOSTISUSEDREQUEST()  
	{
		clear();
	}

	public void clear() 
	{
	}
}
/// <summary>
/// Four longs forming two hour and minute pairs: the B hour, the B minute, the N hour, then the N
/// minute.
/// </summary>
public class R_SUPERHOSTINFO 
{
	public int nBCODEHOUR;
	public int nBCODEMINUTE;
	public int nNCODEHOUR;
	public int nNCODEMINUTE;
    public R_SUPERHOSTINFO(ByteBuffer[] bBuffer)
    {
		nBCODEHOUR = PKMAKER.get_Long(bBuffer);
		nBCODEMINUTE = PKMAKER.get_Long(bBuffer);
		nNCODEHOUR = PKMAKER.get_Long(bBuffer);
		nNCODEMINUTE = PKMAKER.get_Long(bBuffer);
	}

	~R_SUPERHOSTINFO()  
	{
		clear();
	}

	public void clear()  
	{
		nBCODEHOUR = 0;
		nBCODEMINUTE = 0;
		nNCODEHOUR = 0;
		nNCODEMINUTE = 0;
	}
}
/// <summary>
/// The payload is one string, read into szERRMSG.
/// </summary>
public class R_SUPERHOSTUSEERROR
{
	public string szERRMSG;
	public R_SUPERHOSTUSEERROR(ByteBuffer[] bBuffer)
    {
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_SUPERHOSTUSEERROR() 
	{
		clear();
	}

	public void clear() 
	{
		szERRMSG = string.Empty;
	}
}
/// <summary>
/// Sends one ID string under packet 1045.
/// </summary>
public class S_GAMEATTACKREQUEST
{
	public string szID;
	public S_GAMEATTACKREQUEST() 
	{
		szID = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);

		GameSocket.WritePacket((int)PK.S_GAMEATTACKREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_GAMEATTACKREQUEST() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
	}
}
/// <summary>
/// Unlike R_GAMEROOMINVITE, level and photo arrive as plain strings, with a separate nPHOTOVER long
/// instead of stLEVEL and stPHOTO_INFO records.
/// </summary>
public class R_GAMEATTACKREQUEST
{
	public string szID;
	public string szLEVEL;
	public string szPHOTO;
	public int nPHOTOVER;
	public int nGAME;
	public int nWIN;
	public int nLOSE;
	public int nHPOINT;
	public int nLPOINT;
	public int nHIPANMONEY;
	public int nLOPANMONEY;
	public int nRULE1;
	public int nRULE2;
	public int nRULE3;
	public int nRULE4;
	public int nRULE5;
	public int nVIPTYPE;
	/// <summary>
	/// Wire order: three strings, then eight longs from nPHOTOVER through nLOPANMONEY, then six
	/// bytes for the five rules and nVIPTYPE.
	/// </summary>
	public R_GAMEATTACKREQUEST(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
		szLEVEL = PKMAKER.get_String(bBuffer);
		szPHOTO = PKMAKER.get_String(bBuffer);
		nPHOTOVER = PKMAKER.get_Long(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nHPOINT = PKMAKER.get_Long(bBuffer);
		nLPOINT = PKMAKER.get_Long(bBuffer);
		nHIPANMONEY = PKMAKER.get_Long(bBuffer);
		nLOPANMONEY = PKMAKER.get_Long(bBuffer);
		nRULE1 = PKMAKER.get_Byte(bBuffer);
		nRULE2 = PKMAKER.get_Byte(bBuffer);
		nRULE3 = PKMAKER.get_Byte(bBuffer);
		nRULE4 = PKMAKER.get_Byte(bBuffer);
		nRULE5 = PKMAKER.get_Byte(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_GAMEATTACKREQUEST() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
		szLEVEL = string.Empty;
		szPHOTO = string.Empty;
		nPHOTOVER = 0;
		nGAME = 0;
		nWIN = 0;
		nLOSE = 0;
		nHPOINT = 0;
		nLPOINT = 0;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nVIPTYPE = 0;
	}
}
/// <summary>
/// Sends one ID string under packet 1047.
/// </summary>
public class S_GAMEATTACKREJECT
{
	public string szID;
	public S_GAMEATTACKREJECT() 
	{
		szID = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);

		GameSocket.WritePacket((int)PK.S_GAMEATTACKREJECT, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_GAMEATTACKREJECT() 
	{
		clear();
	}

	public void clear()  
	{
		szID = string.Empty;
	}
}
/// <summary>
/// The payload is one ID string.
/// </summary>
public class R_GAMEATTACKREJECT
{
	public string szID;
	public R_GAMEATTACKREJECT(ByteBuffer[] bBuffer)
    {
		szID = PKMAKER.get_String(bBuffer);
	}

	~R_GAMEATTACKREJECT() 
	{
		clear();
	}

	public void clear() 
	{
		szID = string.Empty;
	}
}
/// <summary>
/// Sends szID1 then szID2 under packet 1049. Swapping the two fields swaps their positions on the
/// wire.
/// </summary>
public class S_GAMEATTACKOK
{
	public string szID1;
	public string szID2;
	public S_GAMEATTACKOK() 
	{
		szID1 = string.Empty;
		szID2 = string.Empty;
	}
    public void send()
    {
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID1);
		PKMAKER.make_String(bBuffer, szID2);

		GameSocket.WritePacket((int)PK.S_GAMEATTACKOK, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_GAMEATTACKOK() 
	{
		clear();
	}

	public void clear() 
	{
		szID1 = string.Empty;
		szID2 = string.Empty;
	}
}
/// <summary>
/// The payload is one string, read into szERRMSG.
/// </summary>
public class R_GAMEATTACKERROR
{
	public string szERRMSG;
	public R_GAMEATTACKERROR(ByteBuffer[] bBuffer)
    {
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_GAMEATTACKERROR() 
	{
		clear();
	}

	public void clear() 
	{
		szERRMSG = string.Empty;
	}
}
