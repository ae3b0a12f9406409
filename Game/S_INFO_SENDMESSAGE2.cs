/*
 * Builds a player message request and writes it to the game socket as packet 4085. The caller sets
 * the recipient, message type, text and the two index values, then calls send(); clear() resets
 * every field for reuse.
 */
using System;
using UnityEngine;

public class S_INFO_SENDMESSAGE2{
    public string szID;	
    public string szSID;	
	public System.Int32 nLANG;
	public string szTOID;	
	public string szTONICK;	
    public System.Int32 nMSGTYPE;	
    public string szMSG;	
	public Int32 nHMSGIDX;
	public Int32 nLMSGIDX;
	public string szGAMECODE;	

    public S_INFO_SENDMESSAGE2()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szTOID = string.Empty;
        szTONICK = string.Empty;
        nMSGTYPE = 0;
        szMSG = null;
        nHMSGIDX = 0;
        nLMSGIDX = 0;
        szGAMECODE = string.Empty;
    }

    public void send(){
        ByteBuffer bb = new ByteBuffer();
		PKMAKER.make_String(bb, szID );
		PKMAKER.make_String(bb, szSID );
		PKMAKER.make_Byte(bb, nLANG );
		PKMAKER.make_String(bb, szTOID );
		PKMAKER.make_String(bb, szTONICK );
		PKMAKER.make_Byte(bb, nMSGTYPE );
		// szMSG must be set before send(), because UTF8.GetBytes throws on the null that the
		// constructor and clear() leave here. The text goes out as a raw byte array rather than
		// through make_String.
		PKMAKER.make_ByteArray(bb , System.Text.Encoding.UTF8.GetBytes( szMSG) );
		// Both indexes are written with make_Long, after the text and before the game code.
		PKMAKER.make_Long(bb, nHMSGIDX );
		PKMAKER.make_Long(bb, nLMSGIDX );
		PKMAKER.make_String(bb, szGAMECODE );
		GameSocket.WritePacket((int)IK.S_INFO_SENDMESSAGE2, bb.array(), bb._nAddPos);
    }


    ~S_INFO_SENDMESSAGE2() { }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szTOID = string.Empty;
        szTONICK = string.Empty;
        nMSGTYPE = 0;
        szMSG = null;
        nHMSGIDX = 0;
        nLMSGIDX = 0;
        szGAMECODE = string.Empty;
    }
}
