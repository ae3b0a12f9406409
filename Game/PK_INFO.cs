/*
 * Defines fixed-layout records exchanged with the server: single values, a player's mini profile,
 * a channel list row and a ranking row. Each record reads itself from a ByteBuffer array through
 * PKMAKER.get_* in set, and writes itself into a ByteBuffer through PKMAKER.make_* in get. The two
 * methods walk the fields in the same order, so that order is the wire layout and must change in
 * both together. clear restores the constructor's defaults so a record can be reused between
 * reads. Money, coins and points travel as separate high and low values.
 */
using UnityEngine;

public class stINFO_INTEGER
{
	public int nVALUE;
	
	public stINFO_INTEGER() {
		nVALUE = 0;
	}
	
	~stINFO_INTEGER() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// Reads and writes use the same Long form, and the result is cast to int before it is
		// stored.
		nVALUE = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Long(bBuffer, nVALUE);
	}
	
	public void clear()
	{
		nVALUE = 0;
	}
};

public class stINFO_STRING 
{
	public string szVALUE;
	
	public stINFO_STRING() {
		szVALUE = string.Empty;
	}
	
	~stINFO_STRING() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		szVALUE = PKMAKER.get_String(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szVALUE);
	}
	
	public void clear()
	{
		szVALUE = string.Empty;
	}
};

public class stINFO_BYTE
{
	public int nVALUE;
	
	public stINFO_BYTE() {
		nVALUE = 0;
	}
	
	~stINFO_BYTE() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// A byte field is held in an int, and writing goes back through make_Byte.
		nVALUE = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nVALUE);
	}
	
	public void clear()
	{
		nVALUE = 0;
	}
};

public class stINFO_MINIPROFILE
{
	public string szNICK;
	public string szPHOTO;
	public int nSEX;
	public int nLEVEL;
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	
	public stINFO_MINIPROFILE() {
		szNICK = string.Empty;
		szPHOTO = string.Empty;
		nSEX = 0;
		nLEVEL = 0;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
	
	~stINFO_MINIPROFILE() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// Read order is nick, photo, sex and level, then money and coins, each high then low. get
		// writes the same sequence.
		szNICK = PKMAKER.get_String(bBuffer);
		szPHOTO = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		nLEVEL = PKMAKER.get_Byte(bBuffer);
		// The high and low halves of money and coins are stored apart; combining them is left to
		// callers.
		nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szNICK);
		PKMAKER.make_String(bBuffer, szPHOTO);
		PKMAKER.make_Byte(bBuffer, nSEX);
		PKMAKER.make_Byte(bBuffer, nLEVEL);
		PKMAKER.make_Long(bBuffer, nGAMEMONEY_H);
		PKMAKER.make_Long(bBuffer, nGAMEMONEY_L);
		PKMAKER.make_Long(bBuffer, nCOIN_H);
		PKMAKER.make_Long(bBuffer, nCOIN_L);
	}
	
	public void clear()
	{
		// Resets every field to the constructor's defaults, so a reused record matches a fresh
		// one.
		szNICK = string.Empty;
		szPHOTO = string.Empty;
		nSEX = 0;
		nLEVEL = 0;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
};

public class stINFO_CHANNELLIST
{
	public string szSERVERNAME;
	public int nCHNO;
	public int nCHLV;
	public int nCURUSER;
	public int nMAXUSER;
	public string szSERVERIP;
	public int nPORT;
	public int nENTRY;
	
	public stINFO_CHANNELLIST() {
		szSERVERNAME = string.Empty;
		nCHNO = 0;
		nCHLV = 0;
		nCURUSER = 0;
		nMAXUSER = 0;
		szSERVERIP = string.Empty;
		nPORT = 0;
		nENTRY = 0;
	}
	
	~stINFO_CHANNELLIST() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// Channel number, level and entry flag are byte fields, while the user counts and port use
		// the Long form. Reordering any of them shifts every later field.
		szSERVERNAME = PKMAKER.get_String(bBuffer);
		nCHNO = PKMAKER.get_Byte(bBuffer);
		nCHLV = PKMAKER.get_Byte(bBuffer);
		nCURUSER = PKMAKER.get_Long(bBuffer);
		nMAXUSER = PKMAKER.get_Long(bBuffer);
		szSERVERIP = PKMAKER.get_String(bBuffer);
		nPORT = PKMAKER.get_Long(bBuffer);
		nENTRY = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szSERVERNAME);
		PKMAKER.make_Byte(bBuffer, nCHNO);
		PKMAKER.make_Byte(bBuffer, nCHLV);
		PKMAKER.make_Long(bBuffer, nCURUSER);
		PKMAKER.make_Long(bBuffer, nMAXUSER);
		PKMAKER.make_String(bBuffer, szSERVERIP);
		PKMAKER.make_Long(bBuffer, nPORT);
		PKMAKER.make_Byte(bBuffer, nENTRY);
	}
	
	public void clear()
	{
		szSERVERNAME = string.Empty;
		nCHNO = 0;
		nCHLV = 0;
		nCURUSER = 0;
		nMAXUSER = 0;
		szSERVERIP = string.Empty;
		nPORT = 0;
		nENTRY = 0;
	}
};

public class stINFO_RANKINFO
{
	public string szID;
	public string szNICK;
	public int nSEX;
	public string szPHOTO;
	public int nPOINT_H;
	public int nPOINT_L;
	public int nRANK;
	public int nISSENDGAMECNT;
	public int nREMAININGTIME;
	public int nISPHONEAUTH;
	
	public stINFO_RANKINFO() {
		szID = string.Empty;
		szNICK = string.Empty;
		nSEX = 0;
		szPHOTO = string.Empty;
		nPOINT_H = 0;
		nPOINT_L = 0;
		nRANK = 0;
		nISSENDGAMECNT = 0;
		nREMAININGTIME = 0;
		nISPHONEAUTH = 0;
	}
	
	~stINFO_RANKINFO() {
		
	}
	
	public void set(ByteBuffer[] bBuffer)
	{
		// Photo comes after sex here, unlike the mini profile, where it follows the nick. set and
		// get both keep this order.
		szID = PKMAKER.get_String(bBuffer);
		szNICK = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		szPHOTO = PKMAKER.get_String(bBuffer);
		// Points arrive high then low, followed by rank.
		nPOINT_H = PKMAKER.get_Long(bBuffer);
		nPOINT_L = PKMAKER.get_Long(bBuffer);
		nRANK = PKMAKER.get_Long(bBuffer);
		nISSENDGAMECNT = PKMAKER.get_Byte(bBuffer);
		nREMAININGTIME = PKMAKER.get_Long(bBuffer);
		nISPHONEAUTH = PKMAKER.get_Byte(bBuffer);
	}
	
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szNICK);
		PKMAKER.make_Byte(bBuffer, nSEX);
		PKMAKER.make_String(bBuffer, szPHOTO);
		PKMAKER.make_Long(bBuffer, nPOINT_H);
		PKMAKER.make_Long(bBuffer, nPOINT_L);
		PKMAKER.make_Long(bBuffer, nRANK);
		PKMAKER.make_Byte(bBuffer, nISSENDGAMECNT);
		PKMAKER.make_Long(bBuffer, nREMAININGTIME);
		PKMAKER.make_Byte(bBuffer, nISPHONEAUTH);
	}
	
	public void clear()
	{
		szID = string.Empty;
		szNICK = string.Empty;
		nSEX = 0;
		szPHOTO = string.Empty;
		nPOINT_H = 0;
		nPOINT_L = 0;
		nRANK = 0;
		nISSENDGAMECNT = 0;
		nREMAININGTIME = 0;
		nISPHONEAUTH = 0;
	}
};
