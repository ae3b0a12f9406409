/*
 * Serialises client requests to the information server and deserialises its replies. Each S_ class
 * holds request fields that start empty or zero. Its send method writes those fields in a fixed
 * order into a new ByteBuffer through PKMAKER, then passes the bytes and a message number to
 * GameSocket.WritePacket. Each R_ class decodes itself in its constructor from the ByteBuffer
 * array it is given. It reads plain fields, calls the set method of nested record types, and reads
 * count-prefixed lists, so the read order must match the incoming layout exactly. Every class also
 * has a clear method, and on replies it clears each nested record before emptying the lists.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// Reply decoded in one pass in this order: mini profile, level, options, a counted rank list, a
/// counted gift list, and notice info. R_INFO_MAININFOREQ decodes the identical sequence, so a
/// layout change made to one reader leaves the two out of step unless both are edited.
/// </summary>
public class R_INFO_CONNECTREQ
{
    public stINFO_MINIPROFILE stMYINFO;
    public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
    public List <stINFO_RANKINFO> lRANKLIST;
    public List <stINFO_GIFTBOXMSG> lGIFTLIST;
    public stINFO_NOTICEINFO stNOTICEINFO;

    /// <summary>
    /// Each PKMAKER.get_ call and each nested set takes the next field from bBuffer, so these
    /// statements must stay in this exact order. Moving or dropping one read would shift every
    /// field decoded after it.
    /// </summary>
    public R_INFO_CONNECTREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_MINIPROFILE();
        stMYINFO.set(bBuffer);

        stMYLEVEL = new stINFO_CASUALLEVEL();
        stMYLEVEL.set(bBuffer);

        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);

        int RankListIndexCount = 0;
        lRANKLIST = new List<stINFO_RANKINFO>();
        // The count comes before its records. If it is zero or negative, the loop body never runs
        // and lRANKLIST stays empty, but decoding still continues from the next position. With a
        // count of 3, three stINFO_RANKINFO records are read back to back, and the gift count is
        // read right after the last field of the third record.
        RankListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RankListIndexCount; i++)
        {
            stINFO_RANKINFO RANKLIST = new stINFO_RANKINFO();
            RANKLIST.set(bBuffer);
            lRANKLIST.Add(RANKLIST);
        }

        int GiftListIndexCount = 0;
        lGIFTLIST = new List<stINFO_GIFTBOXMSG>();
        // The gift list uses the same count-then-records pattern as the rank list. Its count is
        // only read correctly once every rank record before it has been fully consumed.
        GiftListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < GiftListIndexCount; i++)
        {
        	stINFO_GIFTBOXMSG GIFTLIST = new stINFO_GIFTBOXMSG();
        	GIFTLIST.set(bBuffer);
        	lGIFTLIST.Add(GIFTLIST);
        }

        // Notice info is read last. Its position therefore depends on how many rank and gift
        // records came before it and how much each one consumed.
        stNOTICEINFO = new stINFO_NOTICEINFO();
        stNOTICEINFO.set(bBuffer);
    }
    
    ~R_INFO_CONNECTREQ()
    {
    }

    /// <summary>
    /// The constructor assigns every field, so the nested objects and lists exist here unless they
    /// were replaced from outside. Calling clear a second time clears the three nested records
    /// again and loops over lists that are already empty.
    /// </summary>
    public void clear()
    {
        stMYINFO.clear();
        stMYLEVEL.clear();
        stMYOPTION.clear();
        
        for (int i = 0; i < lRANKLIST.Count; i++)
        {
            // Each record is cleared in place before lRANKLIST.Clear drops the list's references
            // to it. Code still holding one of these records will therefore see it reset.
            stINFO_RANKINFO RANKLIST = lRANKLIST[i];
            RANKLIST.clear();
        }
        lRANKLIST.Clear();
        
        for (int i = 0; i < lGIFTLIST.Count; i++)
        {
            stINFO_GIFTBOXMSG GIFTLIST = lGIFTLIST[i];
            GIFTLIST.clear();
        }
        lGIFTLIST.Clear();

        stNOTICEINFO.clear();
    }
}

/// <summary>
/// Error reply for the connection step. It carries only a message string, read from bBuffer with
/// the same string reader the other replies use.
/// </summary>
public class R_INFO_CONNECTREQERR
{
    public string szERRMSG;

    public R_INFO_CONNECTREQERR(ByteBuffer[] bBuffer)
    {

        szERRMSG = PKMAKER.get_String(bBuffer);
    }
    
    ~R_INFO_CONNECTREQERR()
    {
    }

    public void clear()
    {
        szERRMSG = string.Empty;
    }
}

/// <summary>
/// Channel check-in request. The caller fills the public fields and then calls send. The
/// constructor and clear leave every string empty and both numbers zero, so unset fields go out as
/// those defaults.
/// </summary>
public class S_INFO_CHECKINCHANNEL
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;
    public int nCHNO;

    public S_INFO_CHECKINCHANNEL()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nCHNO = 0;
    }

    /// <summary>
    /// The fields are written as szID, szSID, nLANG, szGAMECODE and nCHNO. The receiving side reads
    /// by position, so this order is part of the message format.
    /// </summary>
    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        // nLANG and nCHNO are ints, but they go out through make_Byte, so their values have to fit
        // the single byte that field takes up.
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);
        PKMAKER.make_Byte(buff, nCHNO);

        // The buffer's array is handed over together with its _nAddPos value, under message number
        // 4007.
        GameSocket.WritePacket((int)IK.S_INFO_CHECKINCHANNEL, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_CHECKINCHANNEL()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nCHNO = 0;
    }
}

/// <summary>
/// Check-in reply. The constructor reads all five fields whatever nISSUCCESS holds, so szIP, nPORT
/// and szERRMSG are consumed from the stream on both outcomes.
/// </summary>
public class R_INFO_CHECKINCHANNEL
{
	public int nISSUCCESS;
	public string szIP;
	public int nPORT;
	public int nCHNO;
	public string szERRMSG;

    public R_INFO_CHECKINCHANNEL(ByteBuffer[] bBuffer)
    {
    	// nISSUCCESS and nCHNO come from byte-sized reads widened to int, while nPORT comes from a
    	// long-sized read cast to int.
    	nISSUCCESS = PKMAKER.get_Byte(bBuffer);
    	szIP = PKMAKER.get_String(bBuffer);
    	nPORT = PKMAKER.get_Long(bBuffer);
    	nCHNO = PKMAKER.get_Byte(bBuffer);
    	szERRMSG = PKMAKER.get_String(bBuffer);
    }
    
    ~R_INFO_CHECKINCHANNEL()
    {
    }

    public void clear()
    {
		nISSUCCESS = 0;
		szIP = string.Empty;
		nPORT = 0;
		nCHNO = 0;
		szERRMSG = string.Empty;
    }
}

/// <summary>
/// Channel list reply, made of one count followed by that many stINFO_CHANNELLIST records. A count
/// of zero or less leaves lCHANNELLIST empty.
/// </summary>
public class R_INFO_CHANNELLISTREQ
{
    public List <stINFO_CHANNELLIST> lCHANNELLIST;

    public R_INFO_CHANNELLISTREQ(ByteBuffer[] bBuffer)
    {

        int RoomListIndexCount = 0;
        lCHANNELLIST = new List<stINFO_CHANNELLIST>();
        RoomListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RoomListIndexCount; i++)
        {
            stINFO_CHANNELLIST RoomList = new stINFO_CHANNELLIST();
            RoomList.set(bBuffer);
            lCHANNELLIST.Add(RoomList);
        }
    }
    
    ~R_INFO_CHANNELLISTREQ()
    {
    }

    /// <summary>
    /// Clears each channel record in place, then empties the list. An already empty list makes both
    /// steps do nothing.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < lCHANNELLIST.Count; i++)
        {
            stINFO_CHANNELLIST CHANNELLIST = lCHANNELLIST[i];
            CHANNELLIST.clear();
        }

        lCHANNELLIST.Clear();
    }
}

/// <summary>
/// Main info request. It writes the same four leading fields as the rank, channel list, my page and
/// shop requests, and differs from them only in the message number it passes to WritePacket.
/// </summary>
public class S_INFO_MAININFOREQ
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;


    public S_INFO_MAININFOREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }

    /// <summary>
    /// Fields go out as szID, szSID, nLANG as one byte, and szGAMECODE, then the buffer is sent as
    /// message 4010.
    /// </summary>
    public void send()
    {
        ByteBuffer buff = new ByteBuffer();


        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_MAININFOREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_MAININFOREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Main info reply. It decodes the same sequence as R_INFO_CONNECTREQ: profile, level, options,
/// counted ranks, counted gifts and notice. The two readers have to be kept in step with that
/// shared layout.
/// </summary>
public class R_INFO_MAININFOREQ
{
    public stINFO_MINIPROFILE stMYINFO;
    public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
    public List <stINFO_RANKINFO> lRANKLIST;
    public List <stINFO_GIFTBOXMSG> lGIFTLIST;
    public stINFO_NOTICEINFO stNOTICEINFO;

    public R_INFO_MAININFOREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_MINIPROFILE();
        stMYINFO.set(bBuffer);

        stMYLEVEL = new stINFO_CASUALLEVEL();
        stMYLEVEL.set(bBuffer);

        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);

        int RankListIndexCount = 0;
        lRANKLIST = new List<stINFO_RANKINFO>();
        // Same pattern as the connect reply. For a count of 2, two rank records are read before
        // the gift count, and a count of zero goes straight on to the gift count.
        RankListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RankListIndexCount; i++)
        {
            stINFO_RANKINFO RANKLIST = new stINFO_RANKINFO();
            RANKLIST.set(bBuffer);
            lRANKLIST.Add(RANKLIST);
        }

        int GiftListIndexCount = 0;
        lGIFTLIST = new List<stINFO_GIFTBOXMSG>();
        GiftListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < GiftListIndexCount; i++)
        {
        	stINFO_GIFTBOXMSG GIFTLIST = new stINFO_GIFTBOXMSG();
        	GIFTLIST.set(bBuffer);
        	lGIFTLIST.Add(GIFTLIST);
        }

        stNOTICEINFO = new stINFO_NOTICEINFO();
        stNOTICEINFO.set(bBuffer);
    }
    
    ~R_INFO_MAININFOREQ()
    {
    }

    /// <summary>
    /// Resets the three nested records and the notice, and clears each rank and gift record before
    /// emptying its list.
    /// </summary>
    public void clear()
    {
        stMYINFO.clear();
        stMYLEVEL.clear();
        stMYOPTION.clear();
        
        for (int i = 0; i < lRANKLIST.Count; i++)
        {
            stINFO_RANKINFO RANKLIST = lRANKLIST[i];
            RANKLIST.clear();
        }
        lRANKLIST.Clear();
        
        for (int i = 0; i < lGIFTLIST.Count; i++)
        {
            stINFO_GIFTBOXMSG GIFTLIST = lGIFTLIST[i];
            GIFTLIST.clear();
        }
        lGIFTLIST.Clear();

        stNOTICEINFO.clear();
    }
}

/// <summary>
/// Error reply laid out as a long-sized nPACKETNUM, a byte-sized nERRCODE and then the message
/// string, read in that order.
/// </summary>
public class R_INFO_REQERR
{
	public int nPACKETNUM;
	public int nERRCODE;
    public string szERRMSG;

    public R_INFO_REQERR(ByteBuffer[] bBuffer)
    {
    	nPACKETNUM = PKMAKER.get_Long(bBuffer);
    	nERRCODE = PKMAKER.get_Byte(bBuffer);
        szERRMSG = PKMAKER.get_String(bBuffer);
    }
    
    ~R_INFO_REQERR()
    {
    }

    public void clear()
    {
        nPACKETNUM = 0;
        nERRCODE = 0;
        szERRMSG = string.Empty;
    }
}

/// <summary>
/// Rank request with the shared id, session, language and game code fields, sent as message 4013.
/// </summary>
public class S_INFO_RANKINFOREQ
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;


    public S_INFO_RANKINFOREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_RANKINFOREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_RANKINFOREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Rank reply holding only a counted list of stINFO_RANKINFO, the same record type embedded in the
/// connect and main info replies. A count of zero or less gives an empty list.
/// </summary>
public class R_INFO_RANKINFOREQ
{
    public List <stINFO_RANKINFO> lRANKLIST;

    public R_INFO_RANKINFOREQ(ByteBuffer[] bBuffer)
    {

        int RankListIndexCount = 0;
        lRANKLIST = new List<stINFO_RANKINFO>();
        RankListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RankListIndexCount; i++)
        {
            stINFO_RANKINFO RANKLIST = new stINFO_RANKINFO();
            RANKLIST.set(bBuffer);
            lRANKLIST.Add(RANKLIST);
        }
    }
    
    ~R_INFO_RANKINFOREQ()
    {
    }

    public void clear()
    {
        for (int i = 0; i < lRANKLIST.Count; i++)
        {
            stINFO_RANKINFO RANKLIST = lRANKLIST[i];
            RANKLIST.clear();
        }

        lRANKLIST.Clear();
    }
}

/// <summary>
/// Channel list request with the shared four fields, sent as message 4015.
/// </summary>
public class S_INFO_CHANNELLISTREQ
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;


    public S_INFO_CHANNELLISTREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_CHANNELLISTREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_CHANNELLISTREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// My page request with the shared four fields, sent as message 4016.
/// </summary>
public class S_INFO_MYPAGEREQ
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;


    public S_INFO_MYPAGEREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_MYPAGEREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_MYPAGEREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// My page reply. Unlike the main info reply, it starts with a full stINFO_USERINFO instead of a
/// mini profile, ends with photo info, and has no counted lists.
/// </summary>
public class R_INFO_MYPAGEREQ
{
    public stINFO_USERINFO stMYINFO;
    public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
    public stINFO_PHOTOINFO stMYPHOTO;

    public R_INFO_MYPAGEREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_USERINFO();
        stMYINFO.set(bBuffer);

        stMYLEVEL = new stINFO_CASUALLEVEL();
        stMYLEVEL.set(bBuffer);

        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);

        stMYPHOTO = new stINFO_PHOTOINFO();
        stMYPHOTO.set(bBuffer);
    }
    
    ~R_INFO_MYPAGEREQ()
    {
    }

    public void clear()
    {
    	stMYINFO.clear();
	stMYLEVEL.clear();
	stMYOPTION.clear();
	stMYPHOTO.clear();
    }
}

/// <summary>
/// Option change request. After id, session and language, it sends two byte-sized settings, nRECMSG
/// and nRECINVITEFRIEND, followed by szSTATUSMSG. No game code is included.
/// </summary>
public class S_INFO_OPTIONCHANGE
{
    public string szID;
    public string szSID;
    public int nLANG;
    public int nRECMSG;
    public int nRECINVITEFRIEND;
    public string szSTATUSMSG;


    public S_INFO_OPTIONCHANGE()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nRECMSG = 0;
        nRECINVITEFRIEND = 0;
        szSTATUSMSG = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        // nRECMSG and nRECINVITEFRIEND are each written as one byte, so their values must fit that
        // range.
        PKMAKER.make_Byte(buff, nRECMSG);
        PKMAKER.make_Byte(buff, nRECINVITEFRIEND);
        PKMAKER.make_String(buff, szSTATUSMSG);

        GameSocket.WritePacket((int)IK.S_INFO_OPTIONCHANGE, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_OPTIONCHANGE()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nRECMSG = 0;
        nRECINVITEFRIEND = 0;
        szSTATUSMSG = string.Empty;
    }
}

/// <summary>
/// Option change reply, holding just one stINFO_USEROPTION read with the same set method used in
/// the other replies.
/// </summary>
public class R_INFO_OPTIONCHANGE
{
    public stINFO_USEROPTION stMYOPTION;

    public R_INFO_OPTIONCHANGE(ByteBuffer[] bBuffer)
    {
        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);
    }
    
    ~R_INFO_OPTIONCHANGE()
    {
    }

    public void clear()
    {
        stMYOPTION.clear();
    }
}

/// <summary>
/// Photo request carrying only id, session and language, with no game code, sent as message 4020.
/// </summary>
public class S_INFO_PHOTOINFOREQ
{
    public string szID;
    public string szSID;
    public int nLANG;


    public S_INFO_PHOTOINFOREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);

        GameSocket.WritePacket((int)IK.S_INFO_PHOTOINFOREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_PHOTOINFOREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }
}

/// <summary>
/// Photo reply, decoded by a single stINFO_PHOTOINFO.set call on bBuffer.
/// </summary>
public class R_INFO_PHOTOINFOREQ
{
    public stINFO_PHOTOINFO stMYPHOTO;

    public R_INFO_PHOTOINFOREQ(ByteBuffer[] bBuffer)
    {
        stMYPHOTO = new stINFO_PHOTOINFO();
        stMYPHOTO.set(bBuffer);
    }
    
    ~R_INFO_PHOTOINFOREQ()
    {
    }

    public void clear()
    {
        stMYPHOTO.clear();
    }
}

/// <summary>
/// Account linking request. After the shared id, session and language, it writes nPROVIDECODE as
/// one byte, then the provider id and provider password strings, and the game code last.
/// </summary>
public class S_INFO_INTERWORK
{
    public string szID;
    public string szSID;
    public int nLANG;
    public int nPROVIDECODE;
    public string szPROVIDEID;
    public string szPROVIDEPWD;
    public string szGAMECODE;


    public S_INFO_INTERWORK()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nPROVIDECODE = 0;
        szPROVIDEID = string.Empty;
        szPROVIDEPWD = string.Empty;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_Byte(buff, nPROVIDECODE);
        PKMAKER.make_String(buff, szPROVIDEID);
        PKMAKER.make_String(buff, szPROVIDEPWD);
        PKMAKER.make_String(buff, szGAMECODE);

        // The seven fields are written in declaration order and sent as message 4022.
        GameSocket.WritePacket((int)IK.S_INFO_INTERWORK, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_INTERWORK()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nPROVIDECODE = 0;
        szPROVIDEID = string.Empty;
        szPROVIDEPWD = string.Empty;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Linking reply: a success string first, then a mini profile, then options, read in that order.
/// </summary>
public class R_INFO_INTERWORK
{
    public string szSUCCESSMSG;
    public stINFO_MINIPROFILE stMYPROFILE;
    public stINFO_USEROPTION stMYOPTION;

    public R_INFO_INTERWORK(ByteBuffer[] bBuffer)
    {
        szSUCCESSMSG = PKMAKER.get_String(bBuffer);

        stMYPROFILE = new stINFO_MINIPROFILE();
        stMYPROFILE.set(bBuffer);

        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);
    }
    
    ~R_INFO_INTERWORK()
    {
    }

    public void clear()
    {
        szSUCCESSMSG = string.Empty;
        stMYPROFILE.clear();
        stMYOPTION.clear();
    }
}

/// <summary>
/// Address sync preparation request. nTRANSMITCNT is written as one byte between the language and
/// the game code, so it must fit a single byte.
/// </summary>
public class S_INFO_SYNCADDRESSREADY
{
    public string szID;
    public string szSID;
    public int nLANG;
    public int nTRANSMITCNT;
    public string szGAMECODE;


    public S_INFO_SYNCADDRESSREADY()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nTRANSMITCNT = 0;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_Byte(buff, nTRANSMITCNT);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_SYNCADDRESSREADY, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_SYNCADDRESSREADY()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nTRANSMITCNT = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Sync preparation reply, consisting only of a byte-sized nTRANSMITCNT widened to int.
/// </summary>
public class R_INFO_SYNCADDRESSREADY
{
    public int nTRANSMITCNT;

    public R_INFO_SYNCADDRESSREADY(ByteBuffer[] bBuffer)
    {

        nTRANSMITCNT = PKMAKER.get_Byte(bBuffer);
    }
    
    ~R_INFO_SYNCADDRESSREADY()
    {
    }

    public void clear()
    {
       nTRANSMITCNT = 0;
    }
}

/// <summary>
/// Address data request. szDATA is the only field sent as raw bytes through make_ByteArray; the
/// other text fields go through make_String.
/// </summary>
public class S_INFO_SYNCADDRESSDATA
{
    public string szID;
    public string szSID;
    public int nLANG;
    public int nTRANSMITNUM;
    public string szDATA;
    public string szGAMECODE;

    public S_INFO_SYNCADDRESSDATA()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nTRANSMITNUM = 0;
        // szDATA starts as null instead of an empty string, and clear sets it back to null.
        szDATA = null;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        // nTRANSMITNUM is written as one byte, before the data and after the language.
        PKMAKER.make_Byte(buff, nTRANSMITNUM);
        // szDATA must be assigned before send, because Encoding.UTF8.GetBytes throws
        // ArgumentNullException when given null. The constructor and clear both leave it null.
        PKMAKER.make_ByteArray(buff, Encoding.UTF8.GetBytes(szDATA));
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_SYNCADDRESSDATA, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_SYNCADDRESSDATA()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        nTRANSMITNUM = 0;
        szDATA = null;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Sync completion reply: a success string, a byte-sized nTRANSMITCNT, and then options.
/// </summary>
public class R_INFO_SYNCADDRESSOK
{
    public string szSUCCESSMSG;
    public int nTRANSMITCNT;
    public stINFO_USEROPTION stMYOPTION;


    public R_INFO_SYNCADDRESSOK(ByteBuffer[] bBuffer)
    {
        szSUCCESSMSG = PKMAKER.get_String(bBuffer);
        nTRANSMITCNT = PKMAKER.get_Byte(bBuffer);

        stMYOPTION = new stINFO_USEROPTION();
        stMYOPTION.set(bBuffer);
    }
    
    ~R_INFO_SYNCADDRESSOK()
    {
    }

    public void clear()
    {
        szSUCCESSMSG = string.Empty;
        nTRANSMITCNT = 0;
        stMYOPTION.clear();
    }
}

/// <summary>
/// News request carrying id, session and language only, sent as message 4028.
/// </summary>
public class S_INFO_NEWSREQ
{
    public string szID;
    public string szSID;
    public int nLANG;


    public S_INFO_NEWSREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);

        GameSocket.WritePacket((int)IK.S_INFO_NEWSREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_NEWSREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }
}

/// <summary>
/// News reply: a count followed by that many stINFO_NEWS records. A count of zero or less leaves
/// lNEWS empty.
/// </summary>
public class R_INFO_NEWSREQ
{
    public List <stINFO_NEWS> lNEWS;

    public R_INFO_NEWSREQ(ByteBuffer[] bBuffer)
    {

        int RoomListIndexCount = 0;
        lNEWS = new List<stINFO_NEWS>();
        RoomListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RoomListIndexCount; i++)
        {
            stINFO_NEWS RoomList = new stINFO_NEWS();
            RoomList.set(bBuffer);
            lNEWS.Add(RoomList);
        }
    }
    
    ~R_INFO_NEWSREQ()
    {
    }

    public void clear()
    {
        for (int i = 0; i < lNEWS.Count; i++)
        {
            stINFO_NEWS NEWS = lNEWS[i];
            NEWS.clear();
        }

        lNEWS.Clear();
    }
}

/// <summary>
/// Event request with exactly the same fields as the news request, sent as message 4030 instead of
/// 4028.
/// </summary>
public class S_INFO_EVENTREQ
{
    public string szID;
    public string szSID;
    public int nLANG;


    public S_INFO_EVENTREQ()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);

        GameSocket.WritePacket((int)IK.S_INFO_EVENTREQ, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_EVENTREQ()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
    }
}

/// <summary>
/// Event reply. It reuses the stINFO_NEWS record type and the lNEWS field name, and decodes the
/// same count-then-records layout as the news reply.
/// </summary>
public class R_INFO_EVENTREQ
{
    public List <stINFO_NEWS> lNEWS;

    public R_INFO_EVENTREQ(ByteBuffer[] bBuffer)
    {

        int RoomListIndexCount = 0;
        lNEWS = new List<stINFO_NEWS>();
        RoomListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < RoomListIndexCount; i++)
        {
            stINFO_NEWS RoomList = new stINFO_NEWS();
            RoomList.set(bBuffer);
            lNEWS.Add(RoomList);
        }
    }
    
    ~R_INFO_EVENTREQ()
    {
    }

    public void clear()
    {
        for (int i = 0; i < lNEWS.Count; i++)
        {
            stINFO_NEWS NEWS = lNEWS[i];
            NEWS.clear();
        }

        lNEWS.Clear();
    }
}

/// <summary>
/// Shop request with the shared four fields, sent as message 4032.
/// </summary>
public class S_INFO_SHOPINFO
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;


    public S_INFO_SHOPINFO()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szGAMECODE);

        GameSocket.WritePacket((int)IK.S_INFO_SHOPINFO, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_SHOPINFO()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
}

/// <summary>
/// Shop reply: four money fields, then three counted lists of game items, SMS-on-cash entries and
/// transactions, in that order.
/// </summary>
public class R_INFO_SHOPINFO
{
    public int nGAMEMONEY_H;
    public int nGAMEMONEY_L;
    public int nCOIN_H;
    public int nCOIN_L;
    public List<stINFO_GAMEITEM> lGAMEITEM;
    public List<stINFO_SMSONCASH> lSMSONCASH;
    public List<stINFO_TRANSACTION> lTRANSACTION;

    public R_INFO_SHOPINFO(ByteBuffer[] bBuffer)
    {
        // These are four separate long-sized reads, each cast to int and stored in its own field.
        // Nothing here combines an _H field with its _L partner.
        nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
        nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);

        int GameItemListIndexCount = 0;
        lGAMEITEM = new List<stINFO_GAMEITEM>();
        // The three lists follow one another directly. With counts of 2, 0 and 1, two game items
        // are read, the zero count leaves lSMSONCASH empty, and one transaction is then read.
        GameItemListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < GameItemListIndexCount; i++)
        {
            stINFO_GAMEITEM GAMEITEM = new stINFO_GAMEITEM();
            GAMEITEM.set(bBuffer);
            lGAMEITEM.Add(GAMEITEM);
        }

        int SmsOnCashListIndexCount = 0;
        lSMSONCASH = new List<stINFO_SMSONCASH>();
        SmsOnCashListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < SmsOnCashListIndexCount; i++)
        {
        	stINFO_SMSONCASH SMSONCASH = new stINFO_SMSONCASH();
        	SMSONCASH.set(bBuffer);
        	lSMSONCASH.Add(SMSONCASH);
        }

        int TransactionListIndexCount = 0;
        lTRANSACTION = new List<stINFO_TRANSACTION>();
        TransactionListIndexCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < TransactionListIndexCount; i++)
        {
        	stINFO_TRANSACTION TRANSACTION = new stINFO_TRANSACTION();
        	TRANSACTION.set(bBuffer);
        	lTRANSACTION.Add(TRANSACTION);
        }
    }
    
    ~R_INFO_SHOPINFO()
    {
    }

    /// <summary>
    /// Zeros the four money fields, then clears every record of each list in place before emptying
    /// that list.
    /// </summary>
    public void clear()
    {
        nGAMEMONEY_H = 0;
        nGAMEMONEY_L = 0;
        nCOIN_H = 0;
        nCOIN_L = 0;
        
        for (int i = 0; i < lGAMEITEM.Count; i++)
        {
            stINFO_GAMEITEM GAMEITEM = lGAMEITEM[i];
            GAMEITEM.clear();
        }
        lGAMEITEM.Clear();
        
        for (int i = 0; i < lSMSONCASH.Count; i++)
        {
            stINFO_SMSONCASH SMSONCASH = lSMSONCASH[i];
            SMSONCASH.clear();
        }
        lSMSONCASH.Clear();
        
        for (int i = 0; i < lTRANSACTION.Count; i++)
        {
            stINFO_TRANSACTION TRANSACTION = lTRANSACTION[i];
            TRANSACTION.clear();
        }
        lTRANSACTION.Clear();
    }
}

/// <summary>
/// Nickname refresh request. szNICK is written between the language byte and the game code, and the
/// buffer is sent as message 4034.
/// </summary>
public class S_INFO_REFRESHMINIUSERINFO
{
    public string szID;
    public string szSID;
    public int nLANG;
    public string szNICK;
    public string szGAMECODE;


    public S_INFO_REFRESHMINIUSERINFO()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szNICK = string.Empty;
        szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer buff = new ByteBuffer();

        PKMAKER.make_String(buff, szID);
        PKMAKER.make_String(buff, szSID);
        PKMAKER.make_Byte(buff, nLANG);
        PKMAKER.make_String(buff, szNICK);
        PKMAKER.make_String(buff, szGAMECODE);
        

        GameSocket.WritePacket((int)IK.S_INFO_REFRESHMINIUSERINFO, buff.array(), buff._nAddPos);
    }
    
    ~S_INFO_REFRESHMINIUSERINFO()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szNICK = string.Empty;
        szGAMECODE = string.Empty;
    }
}
