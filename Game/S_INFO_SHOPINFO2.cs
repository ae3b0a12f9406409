/*
 * Requests shop data: send() writes the session identifiers, language, game code and nDEVICEID to
 * the game socket as packet 4086. clear() puts every field back to its constructor value.
 */
using System;
using UnityEngine;

public class S_INFO_SHOPINFO2{
    public string szID;	
    public string szSID;	
	public System.Int32 nLANG;
	public string szGAMECODE;
	public System.Int32 nDEVICEID;

    public S_INFO_SHOPINFO2()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nDEVICEID = 0;
    }

    public void send(){
        ByteBuffer bb = new ByteBuffer();
		PKMAKER.make_String(bb, szID );
		PKMAKER.make_String(bb, szSID );
		PKMAKER.make_Byte(bb, nLANG );
		PKMAKER.make_String(bb, szGAMECODE );
		// nDEVICEID is an integer field but is written with make_Byte, last in the packet.
		PKMAKER.make_Byte(bb, nDEVICEID );
		GameSocket.WritePacket((int)IK.S_INFO_SHOPINFO2, bb.array(), bb._nAddPos);
    }


    ~S_INFO_SHOPINFO2() { }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nDEVICEID = 0;
    }
}
