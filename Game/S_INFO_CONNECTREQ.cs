/*
 * Builds a request packet from seven fields and sends it through GameSocket under the
 * IK.S_INFO_CONNECTREQ code. Callers fill the fields and then call send, which serializes them
 * into a new buffer on each call. clear restores the constructor's empty and zero defaults so the
 * object can be reused.
 */
using UnityEngine;

public class S_INFO_CONNECTREQ
{
	public string					szID;						// user id
	public string					szSID;						// user sid
	public int						nLANG;						// language	
	public int						nDEVICETYPE;				// device type
	public string					szGAMECODE;					// game code
	public string					szVERSION;					// ver
	public string					szPROVIDEID;				// provide id

	public S_INFO_CONNECTREQ()
	{
		szID											= string.Empty;
		szSID											= string.Empty;
		nLANG											= 0;
		nDEVICETYPE										= 0;
		szGAMECODE										= string.Empty;	
		szVERSION										= string.Empty;
		szPROVIDEID										= string.Empty;
		
	}
	
	public void send()
	{
		ByteBuffer sBuffer									= new ByteBuffer();
		
		// Each call appends to the buffer, so this order fixes the packet layout.
		PKMAKER.make_String(sBuffer, szID);
		PKMAKER.make_String(sBuffer, szSID);
		PKMAKER.make_Byte(sBuffer, nLANG);
		PKMAKER.make_Byte(sBuffer, nDEVICETYPE);
		PKMAKER.make_String(sBuffer, szGAMECODE);
		PKMAKER.make_String(sBuffer, szVERSION);
		PKMAKER.make_String(sBuffer, szPROVIDEID);
		
		// _nAddPos is passed as the number of bytes written.
		GameSocket.WritePacket((int)IK.S_INFO_CONNECTREQ, sBuffer.array(), sBuffer._nAddPos);
	}
	
	~S_INFO_CONNECTREQ()
	{
	}
	
	public void clear()
	{
		szID										= string.Empty;
		szSID										= string.Empty;
		nLANG										= 0;
		nDEVICETYPE									= 0;
		szGAMECODE									= string.Empty;
		szVERSION									= string.Empty;
		szPROVIDEID									= string.Empty;
		
	}
}
