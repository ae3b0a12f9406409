/*
 * Reports activity to the server. send() writes the session identifiers, language, game code,
 * szPROVIDEID and device type, in that order, as packet 4087. The order of the make_ calls is the
 * whole packet layout, so reordering them changes what is sent. clear() restores the constructor
 * defaults.
 */
using System;
using UnityEngine;

public class S_INFO_ACTIVITYCHECK{
    public string szID;	
    public string szSID;	
	public System.Int32 nLANG;
	public string szGAMECODE;
	public string szPROVIDEID;	
    public System.Int32 nDEVICETYPE;	

    public S_INFO_ACTIVITYCHECK()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        szPROVIDEID = string.Empty;
        nDEVICETYPE = 0;
    }

    public void send(){
        ByteBuffer bb = new ByteBuffer();
		PKMAKER.make_String(bb, szID );
		PKMAKER.make_String(bb, szSID );
		PKMAKER.make_Byte(bb, nLANG );
		PKMAKER.make_String(bb, szGAMECODE );
		PKMAKER.make_String(bb, szPROVIDEID );
		PKMAKER.make_Byte(bb, nDEVICETYPE );
		GameSocket.WritePacket((int)IK.S_INFO_ACTIVITYCHECK, bb.array(), bb._nAddPos);
    }


    ~S_INFO_ACTIVITYCHECK() { }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        szPROVIDEID = string.Empty;
        nDEVICETYPE = 0;
    }
}
