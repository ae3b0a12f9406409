/*
 * Builds the request that turns push notifications on or off for one device and writes it to the
 * game socket as packet 4079. The caller fills the fields and then calls send(), which serializes
 * them in a fixed order; clear() restores the constructor defaults so the instance can be reused.
 */
using System;
using UnityEngine;

public class S_INFO_SETPUSHMESSAGE{
    public string szID;	
    public string szSID;	
    public string szGAMECODE;	
    public int nLANG;	
    public System.Int32 nDEVICETYPE;
	public System.Int32 nSETRECEIVE;
    public string szDEVICEID;

    public S_INFO_SETPUSHMESSAGE()
    {
        szID = string.Empty;
        szSID = string.Empty;
        szGAMECODE = string.Empty;
        nLANG = 0;
        nDEVICETYPE = 0;
        nSETRECEIVE = 0;
        szDEVICEID = null;
    }

    public void send(){
        ByteBuffer bb = new ByteBuffer();
		PKMAKER.make_String(bb, szID );
		PKMAKER.make_String(bb, szSID );
		PKMAKER.make_String(bb, szGAMECODE );
		PKMAKER.make_Byte(bb, nLANG );
		PKMAKER.make_Byte(bb, nDEVICETYPE );
		PKMAKER.make_Byte(bb, nSETRECEIVE );
		// szDEVICEID must be assigned before send(): the constructor and clear() leave it null,
		// and Encoding.UTF8.GetBytes throws ArgumentNullException on null.
		PKMAKER.make_ByteArray(bb , System.Text.Encoding.UTF8.GetBytes( szDEVICEID) );
		GameSocket.WritePacket((int)IK.S_INFO_SETPUSHMESSAGE, bb.array(), bb._nAddPos);
    }


    ~S_INFO_SETPUSHMESSAGE() { }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        szGAMECODE = string.Empty;
        nLANG = 0;
        nDEVICETYPE = 0;
        nSETRECEIVE = 0;
        szDEVICEID = null;
    }
}
