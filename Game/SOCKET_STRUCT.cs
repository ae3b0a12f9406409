/*
 * Builds the binary requests this client sends to the game server and parses the server's replies
 * about game results, the ready screen, ships and pets. Each S_ class holds request fields that
 * the caller fills in. Its send() appends those fields in a fixed order to a fresh ByteBuffer
 * through PKMAKER.make_* calls, then hands the bytes to GameSocket.WritePacket under a numeric
 * packet id. Each R_ class takes a ByteBuffer array in its constructor and reads its fields back
 * through PKMAKER.get_* calls and the set() methods of nested st types, in the same order the
 * server wrote them. Every list on the wire is a count followed by that many entries, and clear()
 * on either side resets an instance so it can be filled again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


#region GAME

// 게임결과전송
public class S_INFO_GAMERESULTREQ2
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nGAMESCORE;
    /// <summary>
    /// nGAMEIDX_H and nGAMEIDX_L carry one index as two int halves, and send() writes the H half
    /// first. Keep the pair together and in that order, as every other _H/_L pair in these messages
    /// is.
    /// </summary>
    public int nGAMEIDX_H;
    public int nGAMEIDX_L;
    public int nPLAYTIME;
    public int nPAUSETIME;
    /// <summary>
    /// send() writes these entries after a count, in list order. The constructor creates the list,
    /// so it is never null on a new instance.
    /// </summary>
    public List<stINFO_SCORELOG> lSCORELOG;
    public string szMONTH;

    /// <summary>
    /// Starts every string at empty, every number at zero and lSCORELOG as a new empty list, so a
    /// new instance has no null fields and sends a score log count of 0 until entries are added.
    /// </summary>
    public S_INFO_GAMERESULTREQ2()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nGAMESCORE = 0;
        nGAMEIDX_H = 0;
        nGAMEIDX_L = 0;
        nPLAYTIME = 0;
        nPAUSETIME = 0;
        lSCORELOG = new List<stINFO_SCORELOG>();
        szMONTH = string.Empty;

    }
    /// <summary>
    /// Serializes the fields in declaration order, except that the score log count is placed before
    /// its entries. Then it writes the whole packet to the socket in one call. Set the fields
    /// before calling it, because nothing is validated here.
    /// </summary>
    public void send()
    {
        int i;
        // A new buffer is made on each call, so calling send() twice produces two separate packets
        // and never appends to the earlier one.
        ByteBuffer bSendBuffer = new ByteBuffer();
        int nCount = 0;

        // szID, szSID, nLANG and szGAMECODE open every request in this file, in the same order and
        // with the same writers, so each request starts with this common header before its own
        // fields.
        PKMAKER.make_String(bSendBuffer, szID);                             // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                            // 세션.
        // nLANG goes out through make_Byte while the score and time fields use make_Long. The
        // writer chosen for each field is part of the layout the receiver expects, so changing one
        // moves every field after it.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                              // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nGAMESCORE);
        PKMAKER.make_Long(bSendBuffer, nGAMEIDX_H);
        PKMAKER.make_Long(bSendBuffer, nGAMEIDX_L);
        PKMAKER.make_Long(bSendBuffer, nPLAYTIME);
        PKMAKER.make_Long(bSendBuffer, nPAUSETIME);
        // The count is written before the entries so the receiver knows how many to read. With
        // three logs the packet holds 3 followed by three entries, and with an empty list it holds
        // only 0.
        nCount = lSCORELOG.Count;
        PKMAKER.make_Long(bSendBuffer, nCount);
        for (i = 0; i < nCount; i++)
        {
            stINFO_SCORELOG stLOG = lSCORELOG[i];
            // stINFO_SCORELOG.get is called with the send buffer, and that is how each log entry
            // is appended to the packet here.
            stLOG.get(bSendBuffer);
        }
        // szMONTH comes after the score log, so the receiver only reads it correctly once it has
        // consumed exactly nCount entries.
        PKMAKER.make_String(bSendBuffer, szMONTH);

        // 4092 is the packet id for the game result. The array and _nAddPos are passed together,
        // with _nAddPos marking how far the make_* calls filled the buffer.
        GameSocket.WritePacket((int)IK.S_INFO_GAMERESULTREQ2, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    /// <summary>
    /// The finalizer is empty, as in every class in this file. The fields are strings, ints, lists
    /// and nested records, and none of them get extra cleanup here.
    /// </summary>
    ~S_INFO_GAMERESULTREQ2()
    {
    }

    /// <summary>
    /// Resets the fields to their constructor values but keeps the same lSCORELOG list object. Each
    /// entry's clear() is called before the list is emptied, so an entry still referenced elsewhere
    /// is reset as well.
    /// </summary>
    public void clear()
    {
        int i = 0;

        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nGAMESCORE = 0;
        nGAMEIDX_H = 0;
        nGAMEIDX_L = 0;
        nPLAYTIME = 0;
        nPAUSETIME = 0;
        for (i = 0; i < lSCORELOG.Count; i++)
        {
            stINFO_SCORELOG stLOG = lSCORELOG[i];
            stLOG.clear();
        }
        lSCORELOG.Clear();
        szMONTH = string.Empty;
    }
};

public class R_INFO_EVENTWEBURL
{
    public String szURL;
    public String szGAMECODES;

    /// <summary>
    /// Reads two strings in sequence from bBuffer, the URL first and then the game codes. No
    /// offsets are given, so swapping the two reads would swap the values.
    /// </summary>
    public R_INFO_EVENTWEBURL(ByteBuffer[] bBuffer)
    {
        szURL = PKMAKER.get_String(bBuffer);               // URL.
        szGAMECODES = PKMAKER.get_String(bBuffer);         // 게임코드들.
    }

    ~R_INFO_EVENTWEBURL()
    {
    }

    /// <summary>
    /// Sets both strings to empty rather than null, matching the state the other messages' clear()
    /// methods leave behind.
    /// </summary>
    public void clear()
    {
        szURL = string.Empty;               // URL.
        szGAMECODES = string.Empty;         // 게임코드들.
    }
};

// 게임준비페이지정보가져오기
public class S_INFO_READYPAGEINFOREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;

    public S_INFO_READYPAGEINFOREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
    /// <summary>
    /// Sends only the common header under packet id 4201. The ready page, ship and pet request ids
    /// in this file run from 4201 to 4221 in steps of two.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                             // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                            // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                              // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);


        GameSocket.WritePacket((int)IK.S_INFO_READYPAGEINFOREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_READYPAGEINFOREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
};

public class R_INFO_READYPAGEINFOREQ_R
{
    public stINFO_FLEETINFO_R stMYFLEET;
    public List<stINFO_GAMEITEM_R> lITEMS;
    public List<stINFO_GAMEITEM_R> lOWNITEMS;
    public int nMAXGAMECNT;
    public int nCURGAMECNT;
    public int nCHARGETIME;
    public int nGAMEMONEY_H;
    public int nGAMEMONEY_L;
    public int nCOIN_H;
    public int nCOIN_L;

    /// <summary>
    /// Reads in a fixed order: the fleet record through stMYFLEET.set, then two count-prefixed item
    /// lists, then seven ints. Each nested set() consumes its own fields from bBuffer, so a change
    /// in stINFO_FLEETINFO_R's layout shifts everything read after it.
    /// </summary>
    public R_INFO_READYPAGEINFOREQ_R(ByteBuffer[] bBuffer)
    {
        stMYFLEET = new stINFO_FLEETINFO_R();
        stMYFLEET.set(bBuffer);                                         // 내 함선정보.

        {
            int i, nCount = 0;
            lITEMS = new List<stINFO_GAMEITEM_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_GAMEITEM_R a_stTmp = new stINFO_GAMEITEM_R();
                a_stTmp.set(bBuffer);
                lITEMS.Add(a_stTmp);
            }
        }
        {
            int i, nCount = 0;
            lOWNITEMS = new List<stINFO_GAMEITEM_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_GAMEITEM_R a_stTmp = new stINFO_GAMEITEM_R();
                a_stTmp.set(bBuffer);
                lOWNITEMS.Add(a_stTmp);
            }
        }
        // The game count fields and nCHARGETIME are read only after both lists, so their values
        // depend on the lists having been consumed entry for entry.
        nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
        nCURGAMECNT = PKMAKER.get_Long(bBuffer);
        nCHARGETIME = PKMAKER.get_Long(bBuffer);
        // Money and coin each arrive as an H half followed by an L half, stored in separate ints.
        // Any code that needs the full amount has to combine each pair itself.
        nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
        nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);

    }

    ~R_INFO_READYPAGEINFOREQ_R()
    {
    }

    /// <summary>
    /// Uses stMYFLEET and both lists without null checks, so it expects an instance built by the
    /// constructor. The nested fleet record is cleared in place, not replaced.
    /// </summary>
    public void clear()
    {
        stMYFLEET.clear();                      // 내 함선정보.
        int i = 0;
        for (i = 0; i < lITEMS.Count; i++)
        {
            stINFO_GAMEITEM_R a_stTmp = lITEMS[i];
            a_stTmp.clear();
        }
        lITEMS.Clear();

        for (i = 0; i < lOWNITEMS.Count; i++)
        {
            stINFO_GAMEITEM_R a_stTmp = lOWNITEMS[i];
            a_stTmp.clear();
        }
        lOWNITEMS.Clear();

        nMAXGAMECNT = 0;
        nCURGAMECNT = 0;
        nCHARGETIME = 0;
        nGAMEMONEY_H = 0;
        nGAMEMONEY_L = 0;
        nCOIN_H = 0;
        nCOIN_L = 0;

    }
};

// 함선 리스트 조회.
public class S_INFO_SHIPLISTREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;

    public S_INFO_SHIPLISTREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                             // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                            // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                              // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);

        // Same header-only layout as the ready page request; only packet id 4203 tells the two
        // apart.
        GameSocket.WritePacket((int)IK.S_INFO_SHIPLISTREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_SHIPLISTREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
};

public class R_INFO_SHIPLISTREQ_R
{
    public List<stINFO_SHIP_R> lSHIPLIST;

    /// <summary>
    /// Reads a count, then that many ship records, each consumed by one stINFO_SHIP_R.set call. For
    /// a count of 2, two records are read and the list holds them in wire order.
    /// </summary>
    public R_INFO_SHIPLISTREQ_R(ByteBuffer[] bBuffer)
    {
        int i, nCount = 0;
        lSHIPLIST = new List<stINFO_SHIP_R>();

        nCount = PKMAKER.get_Long(bBuffer);
        for (i = 0; i < nCount; i++)
        {
            stINFO_SHIP_R a_stTmp = new stINFO_SHIP_R();
            a_stTmp.set(bBuffer);
            lSHIPLIST.Add(a_stTmp);
        }
    }

    ~R_INFO_SHIPLISTREQ_R()
    {
    }

    /// <summary>
    /// Clears each ship record before emptying the list, so records still held elsewhere are reset
    /// too.
    /// </summary>
    public void clear()
    {
        int i = 0;
        for (i = 0; i < lSHIPLIST.Count; i++)
        {
            stINFO_SHIP_R a_stTmp = lSHIPLIST[i];
            a_stTmp.clear();
        }
        lSHIPLIST.Clear();
    }
};

// 함선 구매
public class S_INFO_SHIPPINGREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    /// <summary>
    /// nREQTYPE and nPAYTYPE are written with make_Byte and nCODE with make_Long. None of the three
    /// is range-checked before sending.
    /// </summary>
    public int nREQTYPE;
    public int nCODE;
    public int nPAYTYPE;
    public S_INFO_SHIPPINGREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nREQTYPE = 0;
        nCODE = 0;
        nPAYTYPE = 0;
    }
    /// <summary>
    /// Writes the header, then request type, code and pay type in that order, under packet id 4205.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Byte(bSendBuffer, nREQTYPE);
        PKMAKER.make_Long(bSendBuffer, nCODE);
        PKMAKER.make_Byte(bSendBuffer, nPAYTYPE);

        GameSocket.WritePacket((int)IK.S_INFO_SHIPPINGREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_SHIPPINGREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nREQTYPE = 0;
        nCODE = 0;
        nPAYTYPE = 0;
    }
};

public class R_INFO_SHIPPINGREQ_R
{
    public List<stINFO_SHIP_R> lSHIPLIST;
    public String szRESULTMSG;
    public int nGAMEMONEY_H;
    public int nGAMEMONEY_L;
    public int nCOIN_H;
    public int nCOIN_L;

    /// <summary>
    /// The reply holds the whole ship list, not only the purchased ship, followed by a result
    /// message and the updated money and coin halves in H-then-L order.
    /// </summary>
    public R_INFO_SHIPPINGREQ_R(ByteBuffer[] bBuffer)
    {
        int i, nCount = 0;
        lSHIPLIST = new List<stINFO_SHIP_R>();

        nCount = PKMAKER.get_Long(bBuffer);
        for (i = 0; i < nCount; i++)
        {
            stINFO_SHIP_R a_stTmp = new stINFO_SHIP_R();
            a_stTmp.set(bBuffer);
            lSHIPLIST.Add(a_stTmp);
        }
        szRESULTMSG = PKMAKER.get_String(bBuffer);
        nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
        nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);
    }

    ~R_INFO_SHIPPINGREQ_R()
    {
    }

    /// <summary>
    /// Resets the list, message and all four currency halves. The list object itself is kept and
    /// emptied.
    /// </summary>
    public void clear()
    {
        int i = 0;
        for (i = 0; i < lSHIPLIST.Count; i++)
        {
            stINFO_SHIP_R a_stTmp = lSHIPLIST[i];
            a_stTmp.clear();
        }
        lSHIPLIST.Clear();
        szRESULTMSG = string.Empty;
        nGAMEMONEY_H = 0;
        nGAMEMONEY_L = 0;
        nCOIN_H = 0;
        nCOIN_L = 0;
    }
};

// 함선 변경
public class S_INFO_SHIPCHANGEREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nTYPE;
    public int nSHIPCODE;
    public S_INFO_SHIPCHANGEREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nTYPE = 0;
        nSHIPCODE = 0;
    }
    /// <summary>
    /// Writes the header, then nTYPE as a byte and nSHIPCODE with make_Long, under packet id 4207.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                             // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                            // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                              // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Byte(bSendBuffer, nTYPE);
        PKMAKER.make_Long(bSendBuffer, nSHIPCODE);

        GameSocket.WritePacket((int)IK.S_INFO_SHIPCHANGEREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_SHIPCHANGEREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nTYPE = 0;
        nSHIPCODE = 0;
    }
};

public class R_INFO_SHIPCHANGEREQ_R
{
    public List<stINFO_SHIP_R> lSHIPLIST;
    public stINFO_SHIP_R stCURSHIP;
    public List<stINFO_GAMEITEM_R> lITEMS;
    public List<stINFO_GAMEITEM_R> lOWNITEMS;
    public String szRESULTMSG;

    /// <summary>
    /// Reads the ship list, then a single current-ship record, then the item and owned-item lists,
    /// and finally the result message. stCURSHIP sits between counted lists, so moving its read
    /// would misalign both item lists.
    /// </summary>
    public R_INFO_SHIPCHANGEREQ_R(ByteBuffer[] bBuffer)
    {
        {
            int i, nCount = 0;
            lSHIPLIST = new List<stINFO_SHIP_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_SHIP_R a_stTmp = new stINFO_SHIP_R();
                a_stTmp.set(bBuffer);
                lSHIPLIST.Add(a_stTmp);
            }
        }
        // stCURSHIP is one record with no count in front of it, so exactly one ship record is
        // always read here.
        stCURSHIP = new stINFO_SHIP_R();
        stCURSHIP.set(bBuffer);
        {
            int i, nCount = 0;
            lITEMS = new List<stINFO_GAMEITEM_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_GAMEITEM_R a_stTmp = new stINFO_GAMEITEM_R();
                a_stTmp.set(bBuffer);
                lITEMS.Add(a_stTmp);
            }
        }
        {
            int i, nCount = 0;
            lOWNITEMS = new List<stINFO_GAMEITEM_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_GAMEITEM_R a_stTmp = new stINFO_GAMEITEM_R();
                a_stTmp.set(bBuffer);
                lOWNITEMS.Add(a_stTmp);
            }
        }
        szRESULTMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INFO_SHIPCHANGEREQ_R()
    {
    }

    /// <summary>
    /// Clears in reply order: ship list, current ship, items, owned items, message. Each list's
    /// entries are cleared before the list is emptied.
    /// </summary>
    public void clear()
    {
        int i = 0;
        for (i = 0; i < lSHIPLIST.Count; i++)
        {
            stINFO_SHIP_R a_stTmp = lSHIPLIST[i];
            a_stTmp.clear();
        }
        lSHIPLIST.Clear();
        stCURSHIP.clear();
        for (i = 0; i < lITEMS.Count; i++)
        {
            stINFO_GAMEITEM_R a_stTmp = lITEMS[i];
            a_stTmp.clear();
        }
        lITEMS.Clear();
        for (i = 0; i < lOWNITEMS.Count; i++)
        {
            stINFO_GAMEITEM_R a_stTmp = lOWNITEMS[i];
            a_stTmp.clear();
        }
        lOWNITEMS.Clear();
        szRESULTMSG = string.Empty;
    }
};

//마이펫 리스트
public class S_INFO_PETLISTREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;

    public S_INFO_PETLISTREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                             // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                            // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                              // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);

        // Header-only request under packet id 4209. Its reply is the pet list parsed below.
        GameSocket.WritePacket((int)IK.S_INFO_PETLISTREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETLISTREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
    }
};

public class R_INFO_PETLISTREQ_R
{
    public List<stINFO_PET_R> lPETLIST;

    /// <summary>
    /// Reads a count and then that many pet records. A count of zero leaves lPETLIST empty.
    /// </summary>
    public R_INFO_PETLISTREQ_R(ByteBuffer[] bBuffer)
    {
        int i, nCount = 0;

        lPETLIST = new List<stINFO_PET_R>();
        nCount = PKMAKER.get_Long(bBuffer);
        for (i = 0; i < nCount; i++)
        {
            stINFO_PET_R a_sttmp = new stINFO_PET_R();
            a_sttmp.set(bBuffer);
            lPETLIST.Add(a_sttmp);
        }
    }

    ~R_INFO_PETLISTREQ_R()
    {
    }

    public void clear()
    {
        int i = 0;
        for (i = 0; i < lPETLIST.Count; i++)
        {
            stINFO_PET_R a_sttmp = lPETLIST[i];
            a_sttmp.clear();
        }
        lPETLIST.Clear();
    }
};

// 펫뽑기
public class S_INFO_DRAWPETREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nREQTYPE;
    public int nPAYTYPE;
    public S_INFO_DRAWPETREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nREQTYPE = 0;
        nPAYTYPE = 0;
    }
    /// <summary>
    /// Writes the header, then nREQTYPE and nPAYTYPE as bytes, under packet id 4211.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Byte(bSendBuffer, nREQTYPE);
        PKMAKER.make_Byte(bSendBuffer, nPAYTYPE);

        GameSocket.WritePacket((int)IK.S_INFO_DRAWPETREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_DRAWPETREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nREQTYPE = 0;
        nPAYTYPE = 0;
    }
};

public class R_INFO_DRAWPETREQ_R
{
    public List<stINFO_PET_R> lPETLIST;
    public stINFO_PETRESULT_R stDRAWPET;
    public String szRESULTMSG;
    public int nGAMEMONEY_H;
    public int nGAMEMONEY_L;
    public int nCOIN_H;
    public int nCOIN_L;

    /// <summary>
    /// Reads the refreshed pet list first, then the drawn pet as a stINFO_PETRESULT_R, which is a
    /// different record type from the list entries. The message and currency halves follow.
    /// </summary>
    public R_INFO_DRAWPETREQ_R(ByteBuffer[] bBuffer)
    {
        {
            int i, nCount = 0;

            lPETLIST = new List<stINFO_PET_R>();
            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_PET_R a_sttmp = new stINFO_PET_R();
                a_sttmp.set(bBuffer);
                lPETLIST.Add(a_sttmp);
            }
        }
        stDRAWPET = new stINFO_PETRESULT_R();
        stDRAWPET.set(bBuffer);
        szRESULTMSG = PKMAKER.get_String(bBuffer);
        nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
        nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);
    }

    ~R_INFO_DRAWPETREQ_R()
    {
    }

    /// <summary>
    /// Empties the pet list after clearing each entry, clears the drawn-pet record in place, then
    /// resets the message and currency fields.
    /// </summary>
    public void clear()
    {
        int i = 0;
        for (i = 0; i < lPETLIST.Count; i++)
        {
            stINFO_PET_R a_sttmp = lPETLIST[i];
            a_sttmp.clear();
        }
        lPETLIST.Clear();
        stDRAWPET.clear();
        szRESULTMSG = string.Empty;
        nGAMEMONEY_H = 0;
        nGAMEMONEY_L = 0;
        nCOIN_H = 0;
        nCOIN_L = 0;
    }
};


//펫 정보 조회
public class S_INFO_PETINFOREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nIDX_H;
    public int nIDX_L;
    public S_INFO_PETINFOREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
    }
    /// <summary>
    /// Writes the header, then the pet's index as nIDX_H and nIDX_L, under packet id 4213.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nIDX_H);
        PKMAKER.make_Long(bSendBuffer, nIDX_L);

        GameSocket.WritePacket((int)IK.S_INFO_PETINFOREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETINFOREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
    }
};

public class R_INFO_PETINFOREQ_R
{
    public stINFO_PETDETAIL_R stPETINFO;

    /// <summary>
    /// The reply is one detail record with no count, read entirely by stINFO_PETDETAIL_R.set.
    /// </summary>
    public R_INFO_PETINFOREQ_R(ByteBuffer[] bBuffer)
    {
        stPETINFO = new stINFO_PETDETAIL_R();
        stPETINFO.set(bBuffer);
    }

    ~R_INFO_PETINFOREQ_R()
    {
    }

    public void clear()
    {
        stPETINFO.clear();
    }
};


//펫 Lv-Up
public class S_INFO_PETLVUPREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nIDX_H;
    public int nIDX_L;
    public S_INFO_PETLVUPREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
    }
    /// <summary>
    /// Same layout as the pet info request, with an index pair after the header, but under packet
    /// id 4215. Only the id separates a level-up from a lookup.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nIDX_H);
        PKMAKER.make_Long(bSendBuffer, nIDX_L);


        GameSocket.WritePacket((int)IK.S_INFO_PETLVUPREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETLVUPREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
    }
};

public class R_INFO_PETLVUPREQ_R
{
    public List<stINFO_PET_R> lPETLIST;
    public stINFO_PETDETAIL_R stPETINFO;
    public String szRESULTMSG;
    public int nCOIN_H;
    public int nCOIN_L;

    /// <summary>
    /// Reads the pet list, then the detail record, the result message and the coin halves. This
    /// reply carries no game money fields, unlike the draw and purchase replies.
    /// </summary>
    public R_INFO_PETLVUPREQ_R(ByteBuffer[] bBuffer)
    {
        {
            int i, nCount = 0;
            lPETLIST = new List<stINFO_PET_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_PET_R a_stTmp = new stINFO_PET_R();
                a_stTmp.set(bBuffer);
                lPETLIST.Add(a_stTmp);
            }
        }
        stPETINFO = new stINFO_PETDETAIL_R();
        stPETINFO.set(bBuffer);
        szRESULTMSG = PKMAKER.get_String(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);
    }

    ~R_INFO_PETLVUPREQ_R()
    {
    }

    public void clear()
    {
        int i = 0;
        for (i = 0; i < lPETLIST.Count; i++)
        {
            stINFO_PET_R a_stTmp = lPETLIST[i];
            a_stTmp.clear();
        }
        lPETLIST.Clear();
        stPETINFO.clear();
        szRESULTMSG = string.Empty;
        nCOIN_H = 0;
        nCOIN_L = 0;
    }
};

// 펫 장착
public class S_INFO_PETUSINGREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nIDX_H;
    public int nIDX_L;
    /// <summary>
    /// nPOS and nUSETYPE are written as bytes after the index pair, both read from the fields as
    /// the caller left them.
    /// </summary>
    public int nPOS;
    public int nUSETYPE;
    public S_INFO_PETUSINGREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
        nPOS = 0;
        nUSETYPE = 0;
    }
    /// <summary>
    /// Writes the header, the pet index pair, the position and then the use type, under packet id
    /// 4217.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nIDX_H);
        PKMAKER.make_Long(bSendBuffer, nIDX_L);
        PKMAKER.make_Byte(bSendBuffer, nPOS);
        PKMAKER.make_Byte(bSendBuffer, nUSETYPE);


        GameSocket.WritePacket((int)IK.S_INFO_PETUSINGREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETUSINGREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nIDX_H = 0;
        nIDX_L = 0;
        nPOS = 0;
        nUSETYPE = 0;
    }
};

public class R_INFO_PETUSINGREQ_R
{
    public List<stINFO_PET_R> lPETLIST;
    public List<stINFO_PET_R> lMYPET;
    public String szRESULTMSG;

    /// <summary>
    /// Two counted pet lists arrive back to back, lPETLIST then lMYPET, each with its own count.
    /// The second count is read only after every entry of the first list.
    /// </summary>
    public R_INFO_PETUSINGREQ_R(ByteBuffer[] bBuffer)
    {
        {
            int i, nCount = 0;
            lPETLIST = new List<stINFO_PET_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_PET_R a_stTmp = new stINFO_PET_R();
                a_stTmp.set(bBuffer);
                lPETLIST.Add(a_stTmp);
            }
        }
        {
            int i, nCount = 0;
            lMYPET = new List<stINFO_PET_R>();

            nCount = PKMAKER.get_Long(bBuffer);
            for (i = 0; i < nCount; i++)
            {
                stINFO_PET_R a_stTmp = new stINFO_PET_R();
                a_stTmp.set(bBuffer);
                lMYPET.Add(a_stTmp);
            }
        }
        szRESULTMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INFO_PETUSINGREQ_R()
    {
    }

    /// <summary>
    /// Clears and empties both lists in turn, reusing i across the two loops, then resets the
    /// message.
    /// </summary>
    public void clear()
    {
        int i = 0;
        for (i = 0; i < lPETLIST.Count; i++)
        {
            stINFO_PET_R a_stTmp = lPETLIST[i];
            a_stTmp.clear();
        }
        lPETLIST.Clear();
        for (i = 0; i < lMYPET.Count; i++)
        {
            stINFO_PET_R a_stTmp = lMYPET[i];
            a_stTmp.clear();
        }
        lMYPET.Clear();
        szRESULTMSG = string.Empty;
    }
};


// 펫 합성 결과 미리보기
public class S_INFO_PETMIXPREVIEWREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    /// <summary>
    /// Two pet index pairs, main then mix, each sent H half first.
    /// </summary>
    public int nMAINIDX_H;
    public int nMAINIDX_L;
    public int nMIXIDX_H;
    public int nMIXIDX_L;
    public S_INFO_PETMIXPREVIEWREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nMAINIDX_H = 0;
        nMAINIDX_L = 0;
        nMIXIDX_H = 0;
        nMIXIDX_L = 0;
    }
    /// <summary>
    /// Writes the header, the main pair and then the mix pair, under packet id 4219.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nMAINIDX_H);
        PKMAKER.make_Long(bSendBuffer, nMAINIDX_L);
        PKMAKER.make_Long(bSendBuffer, nMIXIDX_H);
        PKMAKER.make_Long(bSendBuffer, nMIXIDX_L);


        GameSocket.WritePacket((int)IK.S_INFO_PETMIXPREVIEWREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETMIXPREVIEWREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nMAINIDX_H = 0;
        nMAINIDX_L = 0;
        nMIXIDX_H = 0;
        nMIXIDX_L = 0;
    }
};

public class R_INFO_PETMIXPREVIEWREQ_R
{
    public stINFO_PET_R stMIXPET;
    public int nCOIN_H;
    public int nCOIN_L;
    public int nMAINIDX_H;
    public int nMAINIDX_L;
    public int nMIXIDX_H;
    public int nMIXIDX_L;

    /// <summary>
    /// Reads the resulting pet record, then the coin halves, then the main and mix index pairs
    /// repeated back in the same order the request sent them.
    /// </summary>
    public R_INFO_PETMIXPREVIEWREQ_R(ByteBuffer[] bBuffer)
    {
        stMIXPET = new stINFO_PET_R();
        stMIXPET.set(bBuffer);
        nCOIN_H = PKMAKER.get_Long(bBuffer);
        nCOIN_L = PKMAKER.get_Long(bBuffer);
        nMAINIDX_H = PKMAKER.get_Long(bBuffer);
        nMAINIDX_L = PKMAKER.get_Long(bBuffer);
        nMIXIDX_H = PKMAKER.get_Long(bBuffer);
        nMIXIDX_L = PKMAKER.get_Long(bBuffer);

    }

    ~R_INFO_PETMIXPREVIEWREQ_R()
    {
    }

    /// <summary>
    /// Clears the preview pet in place and zeroes the coin and index fields. stMIXPET must already
    /// exist.
    /// </summary>
    public void clear()
    {
        stMIXPET.clear();
        nCOIN_H = 0;
        nCOIN_L = 0;
        nMAINIDX_H = 0;
        nMAINIDX_L = 0;
        nMIXIDX_H = 0;
        nMIXIDX_L = 0;
    }
};

// 펫 합성
public class S_INFO_PETMIXREQ_R
{
    public String szID;                  // 아이디
    public String szSID;                 // 세션.
    public int nLANG;                   // 국가.
    public string szGAMECODE;
    public int nMAINIDX_H;
    public int nMAINIDX_L;
    public int nMIXIDX_H;
    public int nMIXIDX_L;
    public S_INFO_PETMIXREQ_R()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nMAINIDX_H = 0;
        nMAINIDX_L = 0;
        nMIXIDX_H = 0;
        nMIXIDX_L = 0;
    }
    /// <summary>
    /// Uses the same field layout as the mix preview request. Only packet id 4221 distinguishes a
    /// real mix from a preview, so passing the wrong id would turn one into the other.
    /// </summary>
    public void send()
    {
        ByteBuffer bSendBuffer = new ByteBuffer();

        PKMAKER.make_String(bSendBuffer, szID);                 // 아이디.
        PKMAKER.make_String(bSendBuffer, szSID);                // 세션.
        PKMAKER.make_Byte(bSendBuffer, nLANG);                  // 국가.
        PKMAKER.make_String(bSendBuffer, szGAMECODE);
        PKMAKER.make_Long(bSendBuffer, nMAINIDX_H);
        PKMAKER.make_Long(bSendBuffer, nMAINIDX_L);
        PKMAKER.make_Long(bSendBuffer, nMIXIDX_H);
        PKMAKER.make_Long(bSendBuffer, nMIXIDX_L);

        GameSocket.WritePacket((int)IK.S_INFO_PETMIXREQ_R, bSendBuffer.array(), bSendBuffer._nAddPos);
    }

    ~S_INFO_PETMIXREQ_R()
    {
    }

    public void clear()
    {
        szID = string.Empty;
        szSID = string.Empty;
        nLANG = 0;
        szGAMECODE = string.Empty;
        nMAINIDX_H = 0;
        nMAINIDX_L = 0;
        nMIXIDX_H = 0;
        nMIXIDX_L = 0;
    }
};

#endregion
