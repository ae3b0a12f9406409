/// <summary>
/// Serializes the request fields into a ByteBuffer in a fixed order and writes them to GameSocket
/// under the S_INFO_SENDGIFTREQ packet id, while R_INFO_SENDGIFTREQ reads a reply's fields back
/// from received buffers; clear resets either object to empty values.
/// </summary>
public class S_INFO_SENDGIFTREQ
{
	public string szFROMID;				// 보내는 사람 아이디
	public string szFROMSID;			// 보내는 사람 섭아이디
	public int nLANG;
	public string szTOID;				// 보낼 아이디(닉네임)   
	public string szGAMECODE;			// 게임구분코드
	public S_INFO_SENDGIFTREQ()
	{
		szFROMID = string.Empty;
		szFROMSID = string.Empty;
		nLANG = 0;
		szTOID = string.Empty;
		szGAMECODE  = string.Empty;
	}
	public void send()
	{
		ByteBuffer sBuff = new ByteBuffer();
		PKMAKER.make_String(sBuff, szFROMID);
		PKMAKER.make_String(sBuff, szFROMSID);
		// nLANG goes out through make_Byte, unlike the string fields around it.
		PKMAKER.make_Byte(sBuff, nLANG);
		PKMAKER.make_String(sBuff, szTOID);
		PKMAKER.make_String(sBuff, szGAMECODE);
		// _nAddPos is passed as the length together with the buffer's array.
		GameSocket.WritePacket((int)IK.S_INFO_SENDGIFTREQ, sBuff.array(), sBuff._nAddPos);
	}
	~S_INFO_SENDGIFTREQ()
	{
	}
	public void clear()
	{
		szFROMID = string.Empty;
		szFROMSID = string.Empty;
		nLANG = 0;
		szTOID = string.Empty;
		szGAMECODE  = string.Empty;
	}
}
public class R_INFO_SENDGIFTREQ
{
	public int nISSUCCESS;				// 응답결과
	public string szTONICK;				// 받는 사람 닉네임
	public string szRESULTMSG;			// 결과 메시지
	public int nSENDGOLD;				// 보낸 골드
	public R_INFO_SENDGIFTREQ(ByteBuffer[] bBuffer)
	{
		// Each read is given the same bBuffer with no offset, so these lines must keep the reply's
		// field order.
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szTONICK = PKMAKER.get_String(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
		nSENDGOLD = PKMAKER.get_Long(bBuffer);
	}
	~R_INFO_SENDGIFTREQ()
	{
	}
	public void clear()
	{
		nISSUCCESS = 0;
		szTONICK = string.Empty;
		szRESULTMSG = string.Empty;
		nSENDGOLD = 0;
	}
}
