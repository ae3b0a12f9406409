/*
 * Decodes the server's reply to the push-notification request from the received buffers inside the
 * constructor: two byte-sized values, then a result string.
 */
using System;
using UnityEngine;

public class R_INFO_SETPUSHMESSAGE{
    public Int32 nISSUCCESS;	
    public Int32 nSETVALUE;	
    public string szRESULTMSG;	

    public R_INFO_SETPUSHMESSAGE(ByteBuffer[] bBuffer)
    {
        nISSUCCESS = PKMAKER.get_Byte(bBuffer);
        nSETVALUE = PKMAKER.get_Byte(bBuffer);
        szRESULTMSG = PKMAKER.get_String(bBuffer);
}

    ~R_INFO_SETPUSHMESSAGE() { }

    public void clear()
    {
        nISSUCCESS = 0;
        nSETVALUE = 0;
        szRESULTMSG = string.Empty;
}
}
