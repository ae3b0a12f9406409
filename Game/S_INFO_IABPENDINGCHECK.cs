/*
 * Sends the in-app purchase order IDs to check as packet 4090. send() writes the session fields,
 * then the list length, then each entry in list order. clear() resets the fields and clears every
 * entry before emptying the list.
 */
using System;
using UnityEngine;

public class S_INFO_IABPENDINGCHECK{
    public string szID;	
    public string szSID;	
	public System.Int32 nLANG;
	public string szGAMECODE;
	public System.Collections.Generic.List<stINFO_STRING> lORDERID;	

    public S_INFO_IABPENDINGCHECK()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        lORDERID = new System.Collections.Generic.List<stINFO_STRING>();
    }

    public void send(){
        ByteBuffer bb = new ByteBuffer();
		PKMAKER.make_String(bb, szID );
		PKMAKER.make_String(bb, szSID );
		PKMAKER.make_Byte(bb, nLANG );
		PKMAKER.make_String(bb, szGAMECODE );
		int cnt_lORDERID = lORDERID.Count;
		// The count comes first so the number of entries that follow is known; an empty list sends
		// 0 and no entries.
		PKMAKER.make_Long(bb,cnt_lORDERID);
		for(int i = 0 ; i < cnt_lORDERID  ; ++i){
			stINFO_STRING element  = lORDERID[i];
			 // Each stINFO_STRING is given bb through get, which adds its data after the count.
			 element .get( bb );
		}
		GameSocket.WritePacket((int)IK.S_INFO_IABPENDINGCHECK, bb.array(), bb._nAddPos);
    }


    ~S_INFO_IABPENDINGCHECK() { }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        for( int i =  0 ; i <lORDERID.Count ; ++i){
			stINFO_STRING element  = lORDERID[i];
			element .clear();
		}
		lORDERID.Clear();
    }
}
