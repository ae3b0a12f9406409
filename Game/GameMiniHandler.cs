/*
 * Defines paired request and reply messages for the lobby server. Each S_ class holds fields the
 * caller fills in; its send() writes them with PKMAKER into a new ByteBuffer and passes the result
 * to GameSocket.WritePacket under a fixed number. Each R_ class parses one reply in its
 * constructor from the ByteBuffer array it is given. Every request starts with the same szID,
 * szSID, nLANG header and then adds its own fields. Because fields are written and read one after
 * another, the order of calls in send() and in each constructor is the packet layout. Nested
 * records are read by their own set methods on the same buffer, lists are preceded by a count read
 * with get_Long, and clear() on either side resets fields in place so an instance can be reused.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Reply carrying a mini profile plus play-count state. The profile is read first by
/// stINFO_MINIPROFILE.set, and the three counters follow it on the same buffer. The counters
/// therefore land correctly only if set consumes exactly the profile's fields.
/// </summary>
public class R_INFO_REFRESHMINIUSERINFO
{
	public stINFO_MINIPROFILE stUSERINFO;	
	public int nMAXGAMECNT;							// 최대 판수 			
	public int nCURGAMECNT;							// 현재 판수	
	public int nCHARGETIME;							// 판수가 회복되는 남은 시간 (초)
	/// <summary>
	/// Each counter is read with get_Long and narrowed to int. nCHARGETIME counts seconds, so a
	/// reply value of 90 means a minute and a half remains.
	/// </summary>
	public R_INFO_REFRESHMINIUSERINFO(ByteBuffer[] bBuffer) 
	{
		this.stUSERINFO = new stINFO_MINIPROFILE();
		this.stUSERINFO.set(bBuffer);

		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);	
		nCHARGETIME = PKMAKER.get_Long(bBuffer);	
	}

	~R_INFO_REFRESHMINIUSERINFO()
	{
	}	

	/// <summary>
	/// Resets in place. The existing stUSERINFO object is cleared rather than replaced, so any
	/// reference to it held elsewhere sees the cleared values.
	/// </summary>
	public void clear()
	{
		this.stUSERINFO.clear();
		nMAXGAMECNT = 0;			// 최대 판수 			
		nCURGAMECNT = 0;			// 현재 판수	
		nCHARGETIME = 0;			// 판수가 회복되는 남은 시간 (초)
	}
}

/// <summary>
/// Purchase confirmation request. After the common header it sends szPRODUCTID, then szPURCHASEID,
/// then szGAMECODE. The constructor leaves all three empty, so the caller must set them before
/// calling send().
/// </summary>
public class S_INFO_IAPCONFIRM
{
	public string szID;				// 아이디 먼저 반영
	public string szSID;			// 보안
	public int nLANG;				// 언어

	public string szPRODUCTID;		// 제품 ID
	public string szPURCHASEID;		// 발급 토큰
	public string szGAMECODE;

	public S_INFO_IAPCONFIRM()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;				// 아이디 먼저 반영
		szSID = string.Empty;			// 보안
		nLANG = 0;				// 언어
		
		szPRODUCTID = string.Empty;		// 제품 ID
		szPURCHASEID = string.Empty;		// 발급 토큰
		szGAMECODE = string.Empty;
	}

	/// <summary>
	/// A new ByteBuffer is built on every call, so send() can be called again after fields change
	/// without bytes left over from an earlier call. The same pattern holds for every send() in
	/// this file.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		// nLANG always goes out through make_Byte, in every request here. The writer chosen for
		// each field has to match what the receiving side reads.
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		PKMAKER.make_String(bBuffer, szPRODUCTID);	
		PKMAKER.make_String(bBuffer, szPURCHASEID);	
		PKMAKER.make_String(bBuffer, szGAMECODE);
		
		// The buffer's array is handed over together with its _nAddPos value. 4036 is the number
		// this request is written under; each request class uses its own number.
		GameSocket.WritePacket((int)IK.S_INFO_IAPCONFIRM, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_IAPCONFIRM()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;				// 아이디 먼저 반영
		szSID = string.Empty;			// 보안
		nLANG = 0;				// 언어
		
		szPRODUCTID = string.Empty;		// 제품 ID
		szPURCHASEID = string.Empty;		// 발급 토큰
		szGAMECODE = string.Empty;
	}
}

/// <summary>
/// Reply to the purchase confirmation: a success byte followed by a message string, read in that
/// order.
/// </summary>
public class R_INFO_IAPCONFIRM
{	
	public int nISSUCCESS;
	public string szMSG;

	public R_INFO_IAPCONFIRM(ByteBuffer[] bBuffer) 
	{
		// The raw byte is stored without any check, so deciding which values mean success is left
		// to the caller.
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szMSG = PKMAKER.get_String(bBuffer);
	}

	~R_INFO_IAPCONFIRM()
	{
	}	


	public void clear()
	{
		nISSUCCESS = 0;
		szMSG = string.Empty;
	}
}

/// <summary>
/// Version request. It carries the displayed version string after the common header.
/// </summary>
public class S_INFO_VERSIONINFOREQ
{
	public string szID;				// 아이디 먼저 반영
	public string szSID;			// 보안
	public int nLANG;				// 언어
	public string szVERSION;		// 보여주는 버전
	
	public S_INFO_VERSIONINFOREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;				// 아이디 먼저 반영
		szSID = string.Empty;			// 보안
		nLANG = 0;				// 언어
		szVERSION = string.Empty;		// 보여주는 버전
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szVERSION);
		
		GameSocket.WritePacket((int)IK.S_INFO_VERSIONINFOREQ, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_VERSIONINFOREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;				// 아이디 먼저 반영
		szSID = string.Empty;			// 보안
		nLANG = 0;				// 언어
		szVERSION = string.Empty;		// 보여주는 버전
	}
}

/// <summary>
/// Reply made of a single byte, stored in nINDEX.
/// </summary>
public class R_INFO_VERSIONINFOREQ
{	
	public int nINDEX;

	public R_INFO_VERSIONINFOREQ(ByteBuffer[] bBuffer) 
	{
		nINDEX = PKMAKER.get_Byte(bBuffer);	
	}

	~R_INFO_VERSIONINFOREQ()
	{
	}	


	public void clear()
	{
		nINDEX = 0;
	}
}


/// <summary>
/// Friend list request. It carries only the common header, so the server decides the list from szID
/// and szSID alone.
/// </summary>
public class S_INFO_FRIENDLISTREQ
{
	public string szID;					// 아이디 먼저 반영
	public string szSID;				// 보안
	public int nLANG;					// 언어
	
	public S_INFO_FRIENDLISTREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		GameSocket.WritePacket((int)IK.S_INFO_FRIENDLISTREQ, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_FRIENDLISTREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
	}
}

public class R_INFO_FRIENDLISTREQ
{	
	public List<stINFO_FRIENDINFO> lFRIENDLIST;
	
	/// <summary>
	/// Reads a get_Long count, then that many stINFO_FRIENDINFO records, each filled by set in
	/// turn. A count of 0 leaves an empty list, and a count of 3 calls set three times on
	/// consecutive records. A negative count also leaves the list empty, because the loop condition
	/// fails immediately.
	/// </summary>
	public R_INFO_FRIENDLISTREQ(ByteBuffer[] bBuffer) 
	{				
		int nCNT = 0;
		this.lFRIENDLIST = new List<stINFO_FRIENDINFO>();
		nCNT = PKMAKER.get_Long(bBuffer);		
		
		for(int i=0; i<nCNT ;i++)
		{
			stINFO_FRIENDINFO stINFO_FRIENDINFO = new stINFO_FRIENDINFO();
			stINFO_FRIENDINFO.set(bBuffer);
			
			this.lFRIENDLIST.Add(stINFO_FRIENDINFO);
		}		
	}
	
	~R_INFO_FRIENDLISTREQ()
	{
	}	
	
	
	/// <summary>
	/// Clears every record before emptying the list, so any record a caller still holds is reset as
	/// well.
	/// </summary>
	public void clear()
	{
		for(int i=0; i<this.lFRIENDLIST.Count ;i++)
		{
			stINFO_FRIENDINFO stINFO_FRIENDINFO = this.lFRIENDLIST[i];
			stINFO_FRIENDINFO.clear();
		}
		this.lFRIENDLIST.Clear();	
	}
}

/// <summary>
/// Message send request. After the header come the recipient's id and nickname, a type byte, the
/// message body and two indexes.
/// </summary>
public class S_INFO_SENDMESSAGE
{
	public string szID;					// 아이디 주인
	public string szSID;				// 보안
	public int nLANG;					// 언어
	public string szTOID;				// 받는 사람 아이디
	public string szTONICK;				// 받는 사람 닉네임
	public int nMSGTYPE;				// 메세지 타입
	public string szMSG;				// 메세지
	public int nHMSGIDX;				// 보낸 메시지의 Index
	public int nLMSGIDX;				// 큰게임 Index

	public S_INFO_SENDMESSAGE()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;					// 아이디 주인
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
		szTOID = string.Empty;				// 받는 사람 아이디
		szTONICK = string.Empty;				// 받는 사람 닉네임
		nMSGTYPE = 0;				// 메세지 타입
		// Unlike the other strings, szMSG starts out null, so it must be assigned before send() is
		// called.
		szMSG = null;				// 메세지
		nHMSGIDX = 0;				// 보낸 메시지의 Index
		nLMSGIDX = 0;				// 큰게임 Index
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szTOID);
		PKMAKER.make_String(bBuffer, szTONICK);
		PKMAKER.make_Byte(bBuffer, nMSGTYPE);
		// The body is sent as UTF-8 bytes through make_ByteArray rather than make_String.
		// Encoding.UTF8.GetBytes throws ArgumentNullException when given null. A two-syllable
		// Hangul message becomes 6 bytes, because each syllable takes 3 bytes in UTF-8.
		PKMAKER.make_ByteArray(bBuffer, System.Text.Encoding.UTF8.GetBytes(szMSG));//byte[] 임. 
		// Both indexes follow the body and are written with make_Long; both default to 0.
		PKMAKER.make_Long(bBuffer, nHMSGIDX);
		PKMAKER.make_Long(bBuffer, nLMSGIDX);
		
		GameSocket.WritePacket((int)IK.S_INFO_SENDMESSAGE, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_SENDMESSAGE()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;					// 아이디 주인
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
		szTOID = string.Empty;				// 받는 사람 아이디
		szTONICK = string.Empty;				// 받는 사람 닉네임
		nMSGTYPE = 0;				// 메세지 타입
		// clear() returns szMSG to null, so a cleared instance needs a new message before it is
		// sent again.
		szMSG = null;				// 메세지
		nHMSGIDX = 0;				// 보낸 메시지의 Index
		nLMSGIDX = 0;				// 큰게임 Index
	}
}

/// <summary>
/// Reply to a message send: the recipient's nickname and then a result string.
/// </summary>
public class R_INFO_SENDMESSAGE
{	
	public string szTONICK;
	public string szRESULTMSG;
	
	public R_INFO_SENDMESSAGE(ByteBuffer[] bBuffer) 
	{				
		szTONICK = PKMAKER.get_String(bBuffer);		
		szRESULTMSG = PKMAKER.get_String(bBuffer);			
	}
	
	~R_INFO_SENDMESSAGE()
	{
	}	
	
	
	public void clear()
	{		
		szTONICK = string.Empty;
		szRESULTMSG = string.Empty;	
	}
}

/// <summary>
/// Reply holding one stINFO_FRIENDINFO record and nothing else. The whole buffer is handed to that
/// record's set method.
/// </summary>
public class R_INFO_FRIENDLISTADD
{	
	public stINFO_FRIENDINFO stFRIEND;
	
	public R_INFO_FRIENDLISTADD(ByteBuffer[] bBuffer) 
	{						
		this.stFRIEND = new stINFO_FRIENDINFO();
		this.stFRIEND.set(bBuffer);
	}
	
	~R_INFO_FRIENDLISTADD()
	{
	}	
	
	
	public void clear()
	{
		this.stFRIEND.clear();
	}
}

public class R_INFO_DELMESSAGE
{	
	public int nHMSGIDX;
	public int nLMSGIDX;
	
	/// <summary>
	/// Reads the two indexes with get_Long and narrows each to int. They arrive in the same order
	/// S_INFO_SENDMESSAGE writes nHMSGIDX and nLMSGIDX.
	/// </summary>
	public R_INFO_DELMESSAGE(ByteBuffer[] bBuffer) 
	{						
		nHMSGIDX = PKMAKER.get_Long(bBuffer);		
		nLMSGIDX = PKMAKER.get_Long(bBuffer);		
	}
	
	~R_INFO_DELMESSAGE()
	{
	}	
	
	
	public void clear()
	{		
		nHMSGIDX = 0;
		nLMSGIDX = 0;	
	}
}


/// <summary>
/// Paged message list request. It sends the common header plus the page being asked for.
/// </summary>
public class S_INFO_MSGLISTREQ
{
	public string szID;			// 아이디 주인
	public string szSID;			// 보안
	public int nLANG;			// 언어
	public int nREQPAGE;		// 요청하는 페이지	

	public S_INFO_MSGLISTREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어
		nREQPAGE = 0;		// 요청하는 페이지	
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		// The requested page is written with make_Byte, just as R_INFO_MSGLISTREQ reads the page
		// total with get_Byte.
		PKMAKER.make_Byte(bBuffer, nREQPAGE);		
		
		GameSocket.WritePacket((int)IK.S_INFO_MSGLISTREQ, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_MSGLISTREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어
		nREQPAGE = 0;		// 요청하는 페이지	
	}
}

public class R_INFO_MSGLISTREQ
{	
	public int nPAGECNT;		// 전체 페이지 수
	public int nMSGCNT;			// 총 메세지 수	
	public List<stINFO_MESSAGE> lMESSAGELIST;
	
	/// <summary>
	/// Reads two byte-sized totals first, then a separate get_Long count, and only that count
	/// decides how many stINFO_MESSAGE records are read. nMSGCNT is stored but never used as the
	/// loop bound: with nMSGCNT 40 and a list count of 10, exactly ten records are read.
	/// </summary>
	public R_INFO_MSGLISTREQ(ByteBuffer[] bBuffer) 
	{				
		nPAGECNT = PKMAKER.get_Byte(bBuffer);		
		nMSGCNT = PKMAKER.get_Byte(bBuffer);		
		
		int nCNT = 0;		
		this.lMESSAGELIST = new List<stINFO_MESSAGE>();
		nCNT = PKMAKER.get_Long(bBuffer);		
		
		for(int i=0; i<nCNT ;i++)
		{
			stINFO_MESSAGE stINFO_MESSAGE = new stINFO_MESSAGE();
			stINFO_MESSAGE.set(bBuffer);
			
			this.lMESSAGELIST.Add(stINFO_MESSAGE);
		}		
	}
	
	~R_INFO_MSGLISTREQ()
	{
	}	
	
	
	/// <summary>
	/// Resets both totals, clears each message record, then empties the list.
	/// </summary>
	public void clear()
	{		
		nPAGECNT = 0;					// 전체 페이지 수
		nMSGCNT = 0;					// 총 메세지 수	
		for(int i=0; i<this.lMESSAGELIST.Count ;i++)
		{
			stINFO_MESSAGE stINFO_MESSAGE = this.lMESSAGELIST[i];
			stINFO_MESSAGE.clear();
		}
		this.lMESSAGELIST.Clear();	
	}
}


/// <summary>
/// Block list request. It carries only the common header.
/// </summary>
public class S_INFO_BLOCKLISTREQ
{
	public string szID;					// 아이디 먼저 반영
	public string szSID;				// 보안
	public int nLANG;					// 언어

	public S_INFO_BLOCKLISTREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		GameSocket.WritePacket((int)IK.S_INFO_BLOCKLISTREQ, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_BLOCKLISTREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
	}
}

public class R_INFO_BLOCKLISTREQ
{	
	public List<stINFO_BLOCKFRIEND> lBLOCKLIST;

	/// <summary>
	/// Uses the same count-then-records pattern as the friend list, with stINFO_BLOCKFRIEND
	/// records. A zero or negative count leaves lBLOCKLIST empty.
	/// </summary>
	public R_INFO_BLOCKLISTREQ(ByteBuffer[] bBuffer) 
	{							
		int nCNT = 0;
		this.lBLOCKLIST = new List<stINFO_BLOCKFRIEND>();
		nCNT = PKMAKER.get_Long(bBuffer);		
		
		for(int i=0; i<nCNT ;i++)
		{
			stINFO_BLOCKFRIEND stINFO_BLOCKFRIEND = new stINFO_BLOCKFRIEND();
			stINFO_BLOCKFRIEND.set(bBuffer);
			
			this.lBLOCKLIST.Add(stINFO_BLOCKFRIEND);
		}		
	}
	
	~R_INFO_BLOCKLISTREQ()
	{
	}	
	
	
	public void clear()
	{							
		for(int i=0; i<this.lBLOCKLIST.Count ;i++)
		{
			stINFO_BLOCKFRIEND stINFO_BLOCKFRIEND = this.lBLOCKLIST[i];
			stINFO_BLOCKFRIEND.clear();
		}
		this.lBLOCKLIST.Clear();			
	}
}

/// <summary>
/// Block request. After the header it sends nISFRIEND, the stBLOCKFRIEND entry, and finally
/// nBLOCKTYPE.
/// </summary>
public class S_INFO_BLOCKFRIEND
{
	public string szID;					// 아이디 먼저 반영
	public string szSID;				// 보안
	public int nLANG;					// 언어
	public int nISFRIEND;				// 친구여부
	public stINFO_BLOCKFRIEND stBLOCKFRIEND;
	public int nBLOCKTYPE;				// 처리타입 확인용

	public S_INFO_BLOCKFRIEND()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
		nISFRIEND = 0;				// 친구여부
		// The entry object is created here, so send() and clear() can call into it without a null
		// check. Callers fill this object in place.
		stBLOCKFRIEND = new stINFO_BLOCKFRIEND();
		nBLOCKTYPE = 0;				// 처리타입 확인용
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_Byte(bBuffer, nISFRIEND);
		// The outgoing buffer is passed to the entry's get method between nISFRIEND and
		// nBLOCKTYPE. Whatever that method writes occupies this slot in the packet, so moving the
		// call changes the layout.
		this.stBLOCKFRIEND.get(bBuffer);
		PKMAKER.make_Byte(bBuffer, nBLOCKTYPE);
		
		GameSocket.WritePacket((int)IK.S_INFO_BLOCKFRIEND, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_BLOCKFRIEND()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;					// 아이디 먼저 반영
		szSID = string.Empty;				// 보안
		nLANG = 0;					// 언어
		nISFRIEND = 0;				// 친구여부
		this.stBLOCKFRIEND.clear();
		nBLOCKTYPE = 0;				// 처리타입 확인용
	}
}

public class R_INFO_BLOCKFRIEND
{	
	public int nBLOCKTYPE;				// 처리타입 확인용
	public int nISSUCCESS;				// 성공여부
	public string szRESULTMSG;					// 처리 결과 메시지
	public stINFO_BLOCKFRIEND stBLOCKFRIEND;

	/// <summary>
	/// The reply opens with nBLOCKTYPE, the field the request sends last, then a success byte, a
	/// result string and a new stINFO_BLOCKFRIEND read by set.
	/// </summary>
	public R_INFO_BLOCKFRIEND(ByteBuffer[] bBuffer) 
	{							
		nBLOCKTYPE = PKMAKER.get_Byte(bBuffer);	
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);	
		szRESULTMSG = PKMAKER.get_String(bBuffer);		
		
		this.stBLOCKFRIEND = new stINFO_BLOCKFRIEND();
		this.stBLOCKFRIEND.set(bBuffer);
	}
	
	~R_INFO_BLOCKFRIEND()
	{
	}	
	
	
	public void clear()
	{								
		nBLOCKTYPE = 0;				// 처리타입 확인용
		nISSUCCESS = 0;				// 성공여부
		szRESULTMSG = string.Empty;					// 처리 결과 메시지
		this.stBLOCKFRIEND.clear();
	}
}

/// <summary>
/// Friend search request. It sends the nickname to look for after the common header.
/// </summary>
public class S_INFO_FINDFRIEND
{
	public string szID;			// 아이디 주인
	public string szSID;			// 보안
	public int nLANG;			// 언어	
	public string szSEARCHNICK;	// 찾을 닉네임
	
	public S_INFO_FINDFRIEND()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어	
		szSEARCHNICK = string.Empty;	// 찾을 닉네임
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szSEARCHNICK);
		
		GameSocket.WritePacket((int)IK.S_INFO_FINDFRIEND, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_FINDFRIEND()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어	
		szSEARCHNICK = string.Empty;	// 찾을 닉네임
	}
}

public class R_INFO_FINDFRIEND
{	
	public int nRESULTCNT;							// 결과 카운트
	public string szRESULTMSG;							// 결과 메세지
	public List<stINFO_LISTPROFILE> lRESULTPROFILE;
	public stINFO_FRIENDTYPE stFRIENDTYPE;

	/// <summary>
	/// Reads nRESULTCNT as a byte, then a separate get_Long list count, and only the latter bounds
	/// the loop. stFRIENDTYPE is read after the last profile. If the list count does not match the
	/// number of profiles actually present, stFRIENDTYPE is read from the wrong position.
	/// </summary>
	public R_INFO_FINDFRIEND(ByteBuffer[] bBuffer) 
	{			
		nRESULTCNT = PKMAKER.get_Byte(bBuffer);		
		szRESULTMSG = PKMAKER.get_String(bBuffer);		
		
		int nCNT = 0;		
		this.lRESULTPROFILE = new List<stINFO_LISTPROFILE>();
		nCNT = PKMAKER.get_Long(bBuffer);		
		
		for(int i=0; i<nCNT ;i++)
		{
			stINFO_LISTPROFILE stINFO_LISTPROFILE = new stINFO_LISTPROFILE();
			stINFO_LISTPROFILE.set(bBuffer);
			
			this.lRESULTPROFILE.Add(stINFO_LISTPROFILE);
		}				

		this.stFRIENDTYPE = new stINFO_FRIENDTYPE();
		this.stFRIENDTYPE.set(bBuffer);		
	}
	
	~R_INFO_FINDFRIEND()
	{
	}	
	
	
	/// <summary>
	/// Clears each profile and empties the list before clearing stFRIENDTYPE. stFRIENDTYPE is kept,
	/// not replaced.
	/// </summary>
	public void clear()
	{
		nRESULTCNT = 0;							// 결과 카운트
		szRESULTMSG = string.Empty;							// 결과 메세지
		for(int i=0; i<this.lRESULTPROFILE.Count ;i++)
		{
			stINFO_LISTPROFILE stINFO_LISTPROFILE = this.lRESULTPROFILE[i];
			stINFO_LISTPROFILE.clear();
		}
		this.lRESULTPROFILE.Clear();		
		this.stFRIENDTYPE.clear();
	}
}


/// <summary>
/// Profile request for another user. szREQID names that user and szGAMECODE goes last.
/// </summary>
public class S_INFO_USERINFOREQ
{
	public string szID;			// 아이디 주인
	public string szSID;			// 보안
	public int nLANG;			// 언어	

	public string szREQID;		// 요청받은 상대방 아이디
	public string szGAMECODE;	// 게임 정보

	public S_INFO_USERINFOREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어	
		szREQID = string.Empty;		// 요청받은 상대방 아이디
		szGAMECODE = string.Empty;	// 게임 정보
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szREQID);
		PKMAKER.make_String(bBuffer, szGAMECODE);
		
		GameSocket.WritePacket((int)IK.S_INFO_USERINFOREQ, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_USERINFOREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;			// 아이디 주인
		szSID = string.Empty;			// 보안
		nLANG = 0;			// 언어	
		szREQID = string.Empty;		// 요청받은 상대방 아이디
		szGAMECODE = string.Empty;	// 게임 정보
	}
}

public class R_INFO_USERINFOREQ
{	
	public stINFO_USERINFO stUSERINFO;
	
	/// <summary>
	/// The reply is a single stINFO_USERINFO record, filled entirely by its own set method.
	/// </summary>
	public R_INFO_USERINFOREQ(ByteBuffer[] bBuffer) 
	{		
		this.stUSERINFO = new stINFO_USERINFO();
		this.stUSERINFO.set(bBuffer);
	}
	
	~R_INFO_USERINFOREQ()
	{
	}	
	
	
	public void clear()
	{
		this.stUSERINFO.clear();
	}
}


/// <summary>
/// Free charge request. It sends the game code after the common header.
/// </summary>
public class S_INFO_FREECHARGEREQ
{
	public string szID;						// 아이디 주인
	public string szSID;					// 보안
	public int nLANG;						// 언어	
	public string szGAMECODE;				// 게임코드
	
	public S_INFO_FREECHARGEREQ()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;						// 아이디 주인
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어	
		szGAMECODE = string.Empty;				// 게임코드
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szGAMECODE);
		
		GameSocket.WritePacket((int)IK.S_INFO_FREECHARGEREQ, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_FREECHARGEREQ()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;						// 아이디 주인
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어	
		szGAMECODE = string.Empty;				// 게임코드
	}
}

public class R_INFO_FREECHARGEREQ
{
	public int nISSUCCESS;										// 충전 결과
	public int nCHARGECNT;										// 충전된 낱말 색깔 변경 아이템 개수
	public string szRESULTMSG;											// 기타 메시지
	
	/// <summary>
	/// Reads a success byte, then the charged item count with get_Long, then a message, in that
	/// order.
	/// </summary>
	public R_INFO_FREECHARGEREQ(ByteBuffer[] bBuffer) 
	{		
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);										// 충전 결과
		nCHARGECNT = PKMAKER.get_Long(bBuffer);										// 충전된 낱말 색깔 변경 아이템 개수
		szRESULTMSG = PKMAKER.get_String(bBuffer);											// 기타 메시지
	}
	
	~R_INFO_FREECHARGEREQ()
	{
	}	
	
	public void clear()
	{
		nISSUCCESS = 0;										// 충전 결과
		nCHARGECNT = 0;										// 충전된 낱말 색깔 변경 아이템 개수
		szRESULTMSG = string.Empty;											// 기타 메시지
	}
}


/// <summary>
/// Nickname change request. The new nickname is written as a string, followed by nSEX as a byte.
/// </summary>
public class S_INFO_SETNICKNAME
{
	public string szID;							// 아이디 주인
	public string szSID;						// 보안
	public int nLANG;							// 언어	
	public string szNICK;						// 변경하는 닉네임
	public int nSEX;							// 변경하는 성별
	
	public S_INFO_SETNICKNAME()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;							// 아이디 주인
		szSID = string.Empty;						// 보안
		nLANG = 0;							// 언어	
		szNICK = string.Empty;						// 변경하는 닉네임
		nSEX = 0;							// 변경하는 성별
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szNICK);
		PKMAKER.make_Byte(bBuffer, nSEX);
		
		GameSocket.WritePacket((int)IK.S_INFO_SETNICKNAME, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_SETNICKNAME()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;							// 아이디 주인
		szSID = string.Empty;						// 보안
		nLANG = 0;							// 언어	
		szNICK = string.Empty;						// 변경하는 닉네임
		nSEX = 0;							// 변경하는 성별
	}
}

public class R_INFO_SETNICKNAME
{
	public int nISSUCCESS;							// 변경 성공 여부
	public string szRESULTMSG;							// 메시지
	public string szNICK;							// 변경된 닉네임
	public int nSEX;									// 변경된 성별
	
	
	/// <summary>
	/// The reply reads the success byte and result string first, then the nickname and the sex
	/// byte, matching the order the request writes them.
	/// </summary>
	public R_INFO_SETNICKNAME(ByteBuffer[] bBuffer) 
	{		
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);							// 변경 성공 여부
		szRESULTMSG = PKMAKER.get_String(bBuffer);							// 메시지
		szNICK = PKMAKER.get_String(bBuffer);							// 변경된 닉네임
		nSEX = PKMAKER.get_Byte(bBuffer);									// 변경된 성별
	}
	
	~R_INFO_SETNICKNAME()
	{
	}	
	
	public void clear()
	{
		nISSUCCESS = 0;							// 변경 성공 여부
		szRESULTMSG = string.Empty;							// 메시지
		szNICK = string.Empty;							// 변경된 닉네임
		nSEX = 0;									// 변경된 성별
	}
}


/// <summary>
/// Like request. It names the target user in szREQID after the common header.
/// </summary>
public class S_INFO_SENDUSERLIKE
{
	public string szID;						// 아이디 주인
	public string szSID;					// 보안
	public int nLANG;						// 언어
	public string szREQID;					// 대상 ID
	
	public S_INFO_SENDUSERLIKE()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;						// 아이디 주인
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		szREQID = string.Empty;					// 대상 ID
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szREQID);
		
		GameSocket.WritePacket((int)IK.S_INFO_SENDUSERLIKE, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_SENDUSERLIKE()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;						// 아이디 주인
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		szREQID = string.Empty;					// 대상 ID
	}
}

public class R_INFO_SENDUSERLIKE
{
	public int nISSUCCESS;							// 성공 여부
	public string szRESULTMSG;							// 메시지
	public string szNICK;							// 닉네임
	
	/// <summary>
	/// Reads the success byte, the result string and a nickname, in that order.
	/// </summary>
	public R_INFO_SENDUSERLIKE(ByteBuffer[] bBuffer) 
	{		
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);							// 성공 여부
		szRESULTMSG = PKMAKER.get_String(bBuffer);							// 메시지
		szNICK = PKMAKER.get_String(bBuffer);							// 닉네임
	}
	
	~R_INFO_SENDUSERLIKE()
	{
	}	
	
	public void clear()
	{
		nISSUCCESS = 0;							// 성공 여부
		szRESULTMSG = string.Empty;							// 메시지
		szNICK = string.Empty;							// 닉네임
	}
}


/// <summary>
/// First phone verification request. After the header it sends both the phone number and the
/// authentication number.
/// </summary>
public class S_INFO_REQAUTHPHONEREADY
{
	public string szID;						// 아이디
	public string szSID;					// 보안
	public int nLANG;						// 언어
	
	public string szPHONENUM;				// 폰번호
	public string szAUTHNUM;				// 인증번호
	
	public S_INFO_REQAUTHPHONEREADY()						// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		
		szPHONENUM = string.Empty;				// 폰번호
		szAUTHNUM = string.Empty;				// 인증번호
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		PKMAKER.make_String(bBuffer, szPHONENUM);
		PKMAKER.make_String(bBuffer, szAUTHNUM);		
		
		GameSocket.WritePacket((int)IK.S_INFO_REQAUTHPHONEREADY, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_REQAUTHPHONEREADY()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		
		szPHONENUM = string.Empty;				// 폰번호
		szAUTHNUM = string.Empty;				// 인증번호
	}
}

public class R_INFO_REQAUTHPHONEREADY
{
	public int nISSUCCESS;
	public string szRESULTMSG;
	public string szAUTHNUM;
	
	/// <summary>
	/// The reply returns a success byte, a result string and an authentication number string.
	/// </summary>
	public R_INFO_REQAUTHPHONEREADY(ByteBuffer[] bBuffer) 
	{		
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
		szAUTHNUM = PKMAKER.get_String(bBuffer);
	}
	
	~R_INFO_REQAUTHPHONEREADY()
	{
	}	
	
	public void clear()
	{
		nISSUCCESS = 0;
		szRESULTMSG = string.Empty;
		szAUTHNUM = string.Empty;
	}
}

/// <summary>
/// Second phone verification request. Unlike S_INFO_REQAUTHPHONEREADY it carries no phone number,
/// only the authentication number followed by the game code.
/// </summary>
public class S_INFO_REQAUTHPHONE
{
	public string szID;						// 아이디
	public string szSID;					// 보안
	public int nLANG;						// 언어
	
	public string szAUTHNUM;				// 인증번호
	public string szGAMECODE;				// 게임코드
	
	public S_INFO_REQAUTHPHONE()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		
		szAUTHNUM = string.Empty;				// 인증번호
		szGAMECODE = string.Empty;				// 게임코드
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		PKMAKER.make_String(bBuffer, szAUTHNUM);		
		PKMAKER.make_String(bBuffer, szGAMECODE);
		
		GameSocket.WritePacket((int)IK.S_INFO_REQAUTHPHONE, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_REQAUTHPHONE()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		
		szAUTHNUM = string.Empty;				// 인증번호
		szGAMECODE = string.Empty;				// 게임코드
	}
}

public class R_INFO_REQAUTHPHONE
{
	public int nISSUCCESS;
	public string szRESULTMSG;
	
	/// <summary>
	/// Reply with a success byte and a result string.
	/// </summary>
	public R_INFO_REQAUTHPHONE(ByteBuffer[] bBuffer) 
	{		
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
	}
	
	~R_INFO_REQAUTHPHONE()
	{
	}	
	
	public void clear()
	{
		nISSUCCESS = 0;
		szRESULTMSG = string.Empty;
	}
}


/// <summary>
/// Transaction save request. After the header, nTYPE goes out as a byte, followed by the
/// transaction id string.
/// </summary>
public class S_INFO_SAVETRANSACTION
{
	public string szID;						// 아이디
	public string szSID;					// 보안
	public int nLANG;						// 언어
	public int nTYPE;						// 저장타입
	public string szTRANSACTIONID;			// 트랜잭션 ID
	
	public S_INFO_SAVETRANSACTION()							// 패킷 조립의 편의성 을 위해서 추가
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		nTYPE = 0;						// 저장타입
		szTRANSACTIONID = string.Empty;			// 트랜잭션 ID
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		
		// nTYPE uses make_Byte like nLANG, and it must come before szTRANSACTIONID to keep the
		// layout the receiver expects.
		PKMAKER.make_Byte(bBuffer, nTYPE);		
		PKMAKER.make_String(bBuffer, szTRANSACTIONID);
		
		GameSocket.WritePacket((int)IK.S_INFO_SAVETRANSACTION, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_INFO_SAVETRANSACTION()
	{
	}	
	
	public void clear()
	{
		szID = string.Empty;						// 아이디
		szSID = string.Empty;					// 보안
		nLANG = 0;						// 언어
		nTYPE = 0;						// 저장타입
		szTRANSACTIONID = string.Empty;			// 트랜잭션 ID
	}
}
