////////////////////////////////////////////////////////////////////
#region Send Msg
////////////////////////////////////////////////////////////////////
public class S_ONEUSERDISCONNECT
{
    public string szID;             // 계정
    public string szSTATEMENT;      // 연결끊기 사유


    /// <summary>
    /// Empty strings, not null, are the defaults, so send always has a value to write for every
    /// field.
    /// </summary>
    public S_ONEUSERDISCONNECT()
    {
        szID            = string.Empty;
        szSTATEMENT     = string.Empty;
    }


    /// <summary>
    /// Writes the account first, then the reason; the receiver must read the fields in this same
    /// order. The buffer's add position is passed as the payload length, so only the bytes written
    /// so far are sent.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_String(bBuffer, szID);
        PKMAKER.make_String(bBuffer, szSTATEMENT);

        GameSocket.WritePacket((int)PK.S_ONEUSERDISCONNECT, bBuffer.array(), bBuffer._nAddPos);
    }


    /// <summary>
    /// The finalizer only resets fields and releases nothing else.
    /// </summary>
    ~S_ONEUSERDISCONNECT()
    {
        clear();
    }


    public void clear()
    {
        szID        = string.Empty;
        szSTATEMENT = string.Empty;
    }
}


public class R_ONEUSERDISCONNECT
{
    public string szSTATEMENT;


    /// <summary>
    /// Reads one string from the incoming buffers, so the reply carries only the statement and no
    /// account.
    /// </summary>
    public R_ONEUSERDISCONNECT(ByteBuffer[] bBuffer)
    {
        szSTATEMENT = PKMAKER.get_String(bBuffer);
    }


    ~R_ONEUSERDISCONNECT()
    {
        clear();
    }


    public void clear()
    {
        szSTATEMENT = string.Empty;
    }
}


public class S_ONEUSERMESSAGESEND
{
    public string szID;             // 계정
    public string szMSG;            // 내용


    public S_ONEUSERMESSAGESEND()
    {
        szID    = string.Empty;
        szMSG   = string.Empty;
    }


    /// <summary>
    /// Payload is the account and then the text, sent with id 3003; the order of make_ calls is the
    /// wire layout.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_String(bBuffer, szID);
        PKMAKER.make_String(bBuffer, szMSG);

        GameSocket.WritePacket((int)PK.S_ONEUSERMESSAGESEND, bBuffer.array(), bBuffer._nAddPos);
    }

    ~S_ONEUSERMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        szID    = string.Empty;
        szMSG   = string.Empty;
    }
}


public class R_ONEUSERMESSAGESEND
{
    public string szMSG;            // 내용


    /// <summary>
    /// The reply holds only the message text.
    /// </summary>
    public R_ONEUSERMESSAGESEND(ByteBuffer[] bBuffer)
    {
        szMSG = PKMAKER.get_String(bBuffer);
    }


    ~R_ONEUSERMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        szMSG = string.Empty;
    }
}


public class S_PUSHMESSAGESEND
{
    public int      nTYPE;              // 0 : 팝업형, 1 : 폰트형
    public int      nWAY;               // 0 : 위에서 밑,  1 : 우에서 좌
    public string   szID;               // 계정
    public string   szMSG;              // 내용

    public S_PUSHMESSAGESEND()
    {
        nTYPE   = 0;
        nWAY    = 0;
        szID    = string.Empty;
        szMSG   = string.Empty;
    }


    /// <summary>
    /// The two display choices go first as bytes, then the account and the text; moving any call
    /// changes the wire layout the peer expects.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Byte(bBuffer, nTYPE);
        PKMAKER.make_Byte(bBuffer, nWAY);
        PKMAKER.make_String(bBuffer, szID);
        PKMAKER.make_String(bBuffer, szMSG);

        GameSocket.WritePacket((int)PK.S_PUSHMESSAGESEND, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_PUSHMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        nTYPE   = 0;
        nWAY    = 0;
        szID    = string.Empty;
        szMSG   = string.Empty;
    }
}


public class R_PUSHMESSAGESEND
{
    public string szMSG;


    /// <summary>
    /// Only the text comes back; type and direction are not echoed.
    /// </summary>
    public R_PUSHMESSAGESEND(ByteBuffer[] bBuffer)
    {
        szMSG = PKMAKER.get_String(bBuffer);
    }


    ~R_PUSHMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        szMSG = string.Empty;
    }
}


public class S_ALLDLGUSERMESSAGESEND
{
    public int      nTYPE;              // 0 : 팝업형, 1 : 폰트형
    public int      nWAY;               // 0 : 위에서 밑,  1 : 우에서 좌
    public int      nLIMITTIME;         // 제한시간
    public string   szMSG;              // 정보


    public S_ALLDLGUSERMESSAGESEND()
    {
        nTYPE       = 0;
        nWAY        = 0;
        nLIMITTIME  = 0;
        szMSG       = string.Empty;

    }


    /// <summary>
    /// Unlike the push message there is no target account: type and direction as bytes, the time
    /// limit through make_Long, then the text, sent with id 3007.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Byte(bBuffer, nTYPE);
        PKMAKER.make_Byte(bBuffer, nWAY);
        PKMAKER.make_Long(bBuffer, nLIMITTIME);
        PKMAKER.make_String(bBuffer, szMSG);

        GameSocket.WritePacket((int)PK.S_ALLDLGUSERMESSAGESEND, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_ALLDLGUSERMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        nTYPE       = 0;
        nWAY        = 0;
        nLIMITTIME  = 0;
        szMSG       = string.Empty;
    }
}


public class R_ALLDLGUSERMESSAGESEND
{
    public string szMSG;
    public int    nTYPE; // 0 이면 본인 1이면 다른유저

    /// <summary>
    /// Reads the text before the flag, the reverse of where the sender puts the byte fields, so
    /// these two reads must stay in this order.
    /// </summary>
    public R_ALLDLGUSERMESSAGESEND(ByteBuffer[] bBuffer)
    {
        szMSG = PKMAKER.get_String(bBuffer);
        nTYPE = PKMAKER.get_Byte(bBuffer);
    }


    ~R_ALLDLGUSERMESSAGESEND()
    {
        clear();
    }


    public void clear()
    {
        szMSG = string.Empty;
        nTYPE = 0;
    }
}


public class S_USERSERVICESTOP
{
    public int nSTOP;               // 0 이면 블럭품, 1이면 정지
    public string szSTATEMENT;      // 사유


    public S_USERSERVICESTOP()
    {
        nSTOP           = 0;
        szSTATEMENT     = string.Empty;
    }


    /// <summary>
    /// Carries no account, only the stop flag as a byte and the reason, sent with id 3009.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Byte(bBuffer, nSTOP);
        PKMAKER.make_String(bBuffer, szSTATEMENT);

        GameSocket.WritePacket((int)PK.S_USERSERVICESTOP, bBuffer.array(), bBuffer._nAddPos);
    }

    ~S_USERSERVICESTOP()
    {
        clear();
    }


    public void clear()
    {
        nSTOP       = 0;
        szSTATEMENT = string.Empty;
    }
}

public class S_DELETEROOM
{
    public int      nCHANNEL;
    public int      nINDEX;
    public string   szMSG;

    public S_DELETEROOM()
    {
        nCHANNEL    = 0;
        nINDEX      = 0;
        szMSG       = string.Empty;
    }


    /// <summary>
    /// The channel and room index are both written through make_Long, followed by the text, with id
    /// 3010.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Long(bBuffer, nCHANNEL);
        PKMAKER.make_Long(bBuffer, nINDEX);
        PKMAKER.make_String(bBuffer, szMSG);

        GameSocket.WritePacket((int)PK.S_DELETEROOM, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_DELETEROOM()
    {
        clear();
    }


    public void clear()
    {
        nCHANNEL    = 0;
        nINDEX      = 0;
        szMSG       = string.Empty;
    }
}

////////////////////////////////////////////////////////////////////
#endregion
////////////////////////////////////////////////////////////////////



////////////////////////////////////////////////////////////////////
#region Recv Msg - 구조체
////////////////////////////////////////////////////////////////////
public class stPHOTO_INFO
{
    public int    nCONN;
    public string szPHOTO;
    public int    nPHOTOVER;

    /// <summary>
    /// Photo entry read from and written to packets; the defaults match what clear resets.
    /// </summary>
    public stPHOTO_INFO()
    {
        nCONN     = 0;
        szPHOTO   = string.Empty;
        nPHOTOVER = 0;
    }


    ~stPHOTO_INFO()
    {
        clear();
    }


    /// <summary>
    /// Reads the connection byte, the photo string and then the version through get_Long, consuming
    /// the buffer in that order.
    /// </summary>
    public void set(ref ByteBuffer[] bBuffer) { set(bBuffer); }
    public void get(ref ByteBuffer bBuffer) { get(bBuffer); }
    public void set(ByteBuffer[] bBuffer)
    {
        nCONN       = PKMAKER.get_Byte(bBuffer);
        szPHOTO     = PKMAKER.get_String(bBuffer);
        nPHOTOVER   = PKMAKER.get_Long(bBuffer);
    }


    /// <summary>
    /// Despite its name this writes into the given buffer, in the same order set reads, so a value
    /// written here reads back field for field through set.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nCONN);
        PKMAKER.make_String(bBuffer, szPHOTO);
        PKMAKER.make_Long(bBuffer, nPHOTOVER);
    }


    public void clear()
    {
        nCONN       = 0;
        szPHOTO     = string.Empty;
        nPHOTOVER   = 0;
    }
}

////////////////////////////////////////////////////////////////////
#endregion
////////////////////////////////////////////////////////////////////
