/*
 * Records nested in the card table session messages of pkstructsession.cs. Like the records
 * there, each reads its fields in set and writes them in get in one fixed order, and clear
 * resets them.
 */
using System.Collections.Generic;

// 카드 한 장
public class stCARDINFO
{
	public int nCARD;			// 카드 번호

	public stCARDINFO() { clear(); }
	public void set(ByteBuffer[] bBuffer)	{ nCARD = PKMAKER.get_Byte(bBuffer); }
	public void get(ByteBuffer bBuffer)		{ PKMAKER.make_Byte(bBuffer, nCARD); }
	public void clear()						{ nCARD = 0; }
}

// 판정 결과 한 사람분: 아이디, 승패, 머니
public class stRESULTPARTINFO
{
	public string szID;
	public int nWINLOSE;
	public int nMONEY_H;
	public int nMONEY_L;

	public stRESULTPARTINFO() { clear(); }
	public void set(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		nWINLOSE = PKMAKER.get_Byte(bBuffer);
		nMONEY_H = PKMAKER.get_Long(bBuffer);
		nMONEY_L = PKMAKER.get_Long(bBuffer);
	}
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_Byte(bBuffer, nWINLOSE);
		PKMAKER.make_Long(bBuffer, nMONEY_H);
		PKMAKER.make_Long(bBuffer, nMONEY_L);
	}
	public void clear() { szID = string.Empty; nWINLOSE = 0; nMONEY_H = 0; nMONEY_L = 0; }
}

// 방 안의 유저: 아이디, 닉네임, 자리, 머니
public class stSESSIONUSERINFO
{
	public string szID;
	public string szNICK;
	public int nSLOT;
	public int nMONEY_H;
	public int nMONEY_L;

	public stSESSIONUSERINFO() { clear(); }
	public void set(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		szNICK = PKMAKER.get_String(bBuffer);
		nSLOT = PKMAKER.get_Byte(bBuffer);
		nMONEY_H = PKMAKER.get_Long(bBuffer);
		nMONEY_L = PKMAKER.get_Long(bBuffer);
	}
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szNICK);
		PKMAKER.make_Byte(bBuffer, nSLOT);
		PKMAKER.make_Long(bBuffer, nMONEY_H);
		PKMAKER.make_Long(bBuffer, nMONEY_L);
	}
	public void clear() { szID = string.Empty; szNICK = string.Empty; nSLOT = 0; nMONEY_H = 0; nMONEY_L = 0; }
}

// 초대할 수 있는 유저: 아이디, 닉네임
public class stSESSIONINVITELIST
{
	public string szID;
	public string szNICK;

	public stSESSIONINVITELIST() { clear(); }
	public void set(ByteBuffer[] bBuffer)	{ szID = PKMAKER.get_String(bBuffer); szNICK = PKMAKER.get_String(bBuffer); }
	public void get(ByteBuffer bBuffer)		{ PKMAKER.make_String(bBuffer, szID); PKMAKER.make_String(bBuffer, szNICK); }
	public void clear()						{ szID = string.Empty; szNICK = string.Empty; }
}

// 한 사람에게 나눠준 카드: 아이디, 카드 수, 카드들
public class stDIVIDCARD
{
	public string szID;
	public List<stCARDINFO> lCARD = new List<stCARDINFO>();

	public stDIVIDCARD() { clear(); }
	public void set(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		int nCnt = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nCnt; i++)
		{
			stCARDINFO card = new stCARDINFO();
			card.set(bBuffer);
			lCARD.Add(card);
		}
	}
	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_Long(bBuffer, lCARD.Count);
		foreach (stCARDINFO card in lCARD)
			card.get(bBuffer);
	}
	public void clear() { szID = string.Empty; lCARD.Clear(); }
}

// 관전/참가 자리 바뀐 유저: 아이디, 새 자리
public class stCHANGEPEOPLE
{
	public string szID;
	public int nSLOT;

	public stCHANGEPEOPLE() { clear(); }
	public void set(ByteBuffer[] bBuffer)	{ szID = PKMAKER.get_String(bBuffer); nSLOT = PKMAKER.get_Byte(bBuffer); }
	public void get(ByteBuffer bBuffer)		{ PKMAKER.make_String(bBuffer, szID); PKMAKER.make_Byte(bBuffer, nSLOT); }
	public void clear()						{ szID = string.Empty; nSLOT = 0; }
}
