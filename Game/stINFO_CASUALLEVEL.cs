/*
 * Holds eight integer level fields that set reads from a buffer array and get writes to a buffer
 * through PKMAKER, both in one fixed field order.
 */
using UnityEngine;

public class stINFO_CASUALLEVEL
{
	public int nCURLEVEL;
	public int nCURLVPOINT_H;
	public int nCURLVPOINT_L;
	public int nCURLVSTARTPOINT_H;
	public int nCURLVSTARTPOINT_L;
	public int nNEXTLVPOINT_H;
	public int nNEXTLVPOINT_L;
	public int nISLEVELUP;
	public stINFO_CASUALLEVEL ()
	{
		nCURLEVEL = 0;
		nCURLVPOINT_H = 0;
		nCURLVPOINT_L = 0;
		nCURLVSTARTPOINT_H = 0;
		nCURLVSTARTPOINT_L = 0;
		nNEXTLVPOINT_H = 0;
		nNEXTLVPOINT_L = 0;
		nISLEVELUP = 0;
	}
	
	~stINFO_CASUALLEVEL()
	{
	}

	/// <summary>
	/// The read order here must match the write order in get exactly, so adding or moving a field
	/// means changing both methods together.
	/// </summary>
	public void set(ByteBuffer[] bBuffer)
	{
		nCURLEVEL = PKMAKER.get_Byte(bBuffer);
		nCURLVPOINT_H = PKMAKER.get_Long(bBuffer);
		nCURLVPOINT_L = PKMAKER.get_Long(bBuffer);
		nCURLVSTARTPOINT_H = PKMAKER.get_Long(bBuffer);
		nCURLVSTARTPOINT_L = PKMAKER.get_Long(bBuffer);
		nNEXTLVPOINT_H = PKMAKER.get_Long(bBuffer);
		nNEXTLVPOINT_L = PKMAKER.get_Long(bBuffer);
		nISLEVELUP = PKMAKER.get_Byte(bBuffer);
	}
	
	/// <summary>
	/// The first and last fields go through the byte call and the six between through the long
	/// call.
	/// </summary>
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Byte(bBuffer, nCURLEVEL);
		PKMAKER.make_Long(bBuffer, nCURLVPOINT_H);
		PKMAKER.make_Long(bBuffer, nCURLVPOINT_L);
		PKMAKER.make_Long(bBuffer, nCURLVSTARTPOINT_H);
		PKMAKER.make_Long(bBuffer, nCURLVSTARTPOINT_L);
		PKMAKER.make_Long(bBuffer, nNEXTLVPOINT_H);
		PKMAKER.make_Long(bBuffer, nNEXTLVPOINT_L);
		PKMAKER.make_Byte(bBuffer, nISLEVELUP);
	}

	/// <summary>
	/// Sets every field back to zero, the same state the constructor leaves, so an instance can be
	/// reused.
	/// </summary>
	public void clear()
	{
		nCURLEVEL = 0;
		nCURLVPOINT_H = 0;
		nCURLVPOINT_L = 0;
		nCURLVSTARTPOINT_H = 0;
		nCURLVSTARTPOINT_L = 0;
		nNEXTLVPOINT_H = 0;
		nNEXTLVPOINT_L = 0;
		nISLEVELUP = 0;
	}
}
