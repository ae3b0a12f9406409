/*
 * Builds outgoing gift inbox requests and parses their replies. Each S_ class writes its fields
 * into a new ByteBuffer in a fixed order, then passes the bytes to GameSocket under its own packet
 * number. Each R_ class reads a reply from a ByteBuffer array inside its constructor. Reads must
 * follow the exact wire order, because moving any get_ or make_ call shifts every later field.
 * Both replies end with a count followed by that many records, and each record reads itself
 * through set.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_GIFTBOXREQ	
{
	public string szID = "";
	public string szSID = "";	
	public int nLANG =0;
	public string szGAMECODE = "" ;		

	public S_INFO_GIFTBOXREQ()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	public void send()
	{		
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, this.szID);
		PKMAKER.make_String(buffer, this.szSID);
		// nLANG goes out through make_Byte, not make_Long like the index fields.
		PKMAKER.make_Byte(buffer, this.nLANG);
		PKMAKER.make_String(buffer, this.szGAMECODE );		

		// _nAddPos is passed with the array as its length, so the packet is sized by what was
		// written.
		GameSocket.WritePacket((int)IK.S_INFO_GIFTBOXREQ, buffer.array(), buffer._nAddPos);


	}
	~S_INFO_GIFTBOXREQ()
	{

	}
	public void clear()
	{
		this.szID = string.Empty;
		this.szSID = string.Empty;
		this.nLANG = 0;
		this.szGAMECODE  = string.Empty;
	}

};

public class R_INFO_GIFTBOXREQ		
{
	public List<stINFO_GIFTBOXMSG> lGIFTLIST = null;
	
	public R_INFO_GIFTBOXREQ(ByteBuffer[] bBuffer)
	{
		int nLISTSIZE = 0;
		lGIFTLIST = new List<stINFO_GIFTBOXMSG>();
		
		
		// The count comes first: a count of 3 reads three records back to back, and 0 leaves
		// lGIFTLIST empty.
		nLISTSIZE = PKMAKER.get_Long(bBuffer);
		
		for(int i=0;i<nLISTSIZE;i++)
		{
			stINFO_GIFTBOXMSG temp = new stINFO_GIFTBOXMSG();
			temp.set(bBuffer);
			lGIFTLIST.Add(temp);
		}
	}	
	~R_INFO_GIFTBOXREQ()
	{

	}
	public void clear()
	{
		for(int i=0;i<lGIFTLIST.Count;i++)
		{
			stINFO_GIFTBOXMSG temp = lGIFTLIST[i];
			temp.clear();
		}
		lGIFTLIST.Clear();
	}

};
public class S_INFO_GIFTBOXRECREQ	
{
	public string szID = "";
	public string szSID = "";	
	public int nLANG =0;

	public int nHMSGIDX = 0;
	public int nLMSGIDX = 0;

	public int nRECTYPE =0;
	public string szGAMECODE = "" ;

	public S_INFO_GIFTBOXRECREQ()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		nHMSGIDX	= 0;
		nLMSGIDX	= 0;
		nRECTYPE	= 0;
		szGAMECODE	= string.Empty;		

	}
	public void send()
	{
		ByteBuffer buffer = new ByteBuffer();
		PKMAKER.make_String(buffer, this.szID);
		PKMAKER.make_String(buffer, this.szSID);
		PKMAKER.make_Byte(buffer, this.nLANG);
		// The message index is sent as two Long fields, nHMSGIDX then nLMSGIDX, and the reply
		// reads them back in that order.
		PKMAKER.make_Long(buffer, this.nHMSGIDX);
		PKMAKER.make_Long(buffer, this.nLMSGIDX);
		PKMAKER.make_Byte(buffer, this.nRECTYPE);
		PKMAKER.make_String(buffer, this.szGAMECODE);

		GameSocket.WritePacket((int)IK.S_INFO_GIFTBOXRECREQ, buffer.array(), buffer._nAddPos);
	}
	~S_INFO_GIFTBOXRECREQ()
	{

	}
	public void clear()
	{
		this.szID = string.Empty;
		this.szSID = string.Empty;
		this.nLANG = 0;
		this.nHMSGIDX = 0;
		this.nLMSGIDX = 0;
		this.nRECTYPE = 0;
		this.szGAMECODE  = string.Empty;
	}

};
public class R_INFO_GIFTBOXRECREQ		
{
	public int nISSUCCESS = 0;
	public string szRESULTMSG = "";
	public int nHMSGIDX = 0;
	public int nLMSGIDX = 0;
	public int nRECTYPE =0;
	public List<stINFO_GIFTIDX> lRECIDX = null;

	public R_INFO_GIFTBOXRECREQ(ByteBuffer[] bBuffer)
	{
		// nISSUCCESS and nRECTYPE are single bytes, read in wire order.
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
		nHMSGIDX = PKMAKER.get_Long(bBuffer);
		nLMSGIDX = PKMAKER.get_Long(bBuffer);
		nRECTYPE = PKMAKER.get_Byte(bBuffer);

		int nLISTSIZE = 0;
		lRECIDX = new List<stINFO_GIFTIDX>();

		// Uses the same count-then-records layout as the gift list, with each stINFO_GIFTIDX read
		// through set.
		nLISTSIZE = PKMAKER.get_Long(bBuffer);

		for (int i = 0; i < nLISTSIZE; i++)
		{
			stINFO_GIFTIDX temp = new stINFO_GIFTIDX();
			temp.set(bBuffer);
			lRECIDX.Add(temp);
		}
	}
	~R_INFO_GIFTBOXRECREQ()
	{

	}
	public void clear()
	{
		this.nISSUCCESS = 0;
		this.szRESULTMSG = string.Empty;
		this.nHMSGIDX = 0;
		this.nLMSGIDX = 0;
		this.nRECTYPE = 0;

		// Each entry is cleared before the list is emptied, so lRECIDX stays a usable empty list.
		for (int i = 0; i < lRECIDX.Count; i++)
		{
			stINFO_GIFTIDX temp = lRECIDX[i];
			temp.clear();
		}
		lRECIDX.Clear();
	}

};
