/*
 * Runs a single static TCP client connection. Connect opens the socket with a blocking wait of up
 * to six seconds. A chain of asynchronous receives then hands each chunk to receive, which
 * reassembles frames made of a 4-byte seed, a 4-byte length and an encrypted body. It decrypts
 * each body through CryptAES and pushes it into a 100-slot ring of ByteBuffers, which GetPacket
 * drains one packet per call. WritePacket builds the same frame around a protocol int plus payload
 * and sends it with an asynchronous write; because all state is static, a new Connect replaces the
 * previous connection.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Net.Sockets;

public class GameSocket
{
    public static Socket m_Socket;	//소켓
    public static string m_sServerIp;
    public static int m_iServerPort = 0;

    private static byte[] m_WriteBuffer;		//전송버퍼
    /// <summary>
    /// Holds the tail of received data that does not yet form a whole frame between receive calls;
    /// inside the frame loop it is also scratch space for the encrypted body being decrypted.
    /// </summary>
    private static ByteBuffer m_TempBuffer;		//소켓리시브 버퍼
    /// <summary>
    /// Ring of decoded packets: receive fills slot m_iPush and GetPacket drains slot m_iPop. Equal
    /// indices mean empty, and one slot always stays unused, so at most 99 packets wait.
    /// </summary>
    private static ByteBuffer[] m_ReadByteBuffer;		//소켓리시브 버퍼
    private static ByteBuffer m_WriteByteBuffer;		//소켓전송 버퍼

    private static int m_iTempLength = 0;		//소켓리시브 버퍼 길이
    private static int[] m_iRemainLength;
    private static int m_iPush = 0;
    private static int m_iPop = 0;
    private static bool m_bAdd = false;
    public static bool isActive = false; //소켓 상태
    /// <summary>
    /// Only its length is read here, as the exclusive upper bound of the random seed written into
    /// each outgoing frame.
    /// </summary>
    private static byte[] m_encrypt;



    public static bool m_bdisMessage = false;
    public static int[] m_iData;
    public static ByteBuffer[] m_bytebuffer;

    public static long m_lOldTime = 0; //이전 시간
    public static int m_iPingTime = 0; //핑시간
    public static long m_lPingCheck = 0; //핑시간


    public static float timer;
    public static int counter;
    public static int counter2;
    public static bool m_bfaileMsg;
    /// <summary>
    /// Written by ConnectCallback and polled by Connect: 0 pending, 1 connected, -1 failed.
    /// </summary>
    private static int asynResult = 0;

    // The callback called when 
    // the async call completes
    // 비동기 콜이 종료되면 호출되는 콜백함수
    public static AsyncCallback m_pfnCallBack;
    public static AsyncCallback m_pfnCallBackWrite;
    public static NetworkStream m_NetStream = null;

    // 생성자
    public GameSocket() { }

    /// <summary>
    /// 초기화 
    /// </summary>
    public static void initialize()
    {
        CryptAES.initialize();

        m_iPush = 0;
        m_iPop = 0;
        m_bAdd = false;
        m_iTempLength = 0;
        m_iServerPort = 0;
        m_bdisMessage = false;
        m_encrypt = new byte[250];
    }

    //연결
    //비동기 접속 처리용 콜백 함수
    private static void ConnectCallback(IAsyncResult ar)
    {
        try
        {
            if (ar != null && (Socket)ar.AsyncState != null)
            {
                ((Socket)ar.AsyncState).EndConnect(ar);
                asynResult = 1;
            }
        }
        catch (Exception ex1)
        {
            Debug.Log("ConnectCallback, #ERROR " + ex1.Message);
            asynResult = -1;
        }


    }

    /// <summary>
    /// Spins the calling thread until ConnectCallback reports or six seconds of real time pass. On
    /// success it creates the ring and write buffer and posts the first receive; on failure or
    /// timeout it closes the socket. Returns the resulting isActive.
    /// </summary>
    public static bool Connect(string serverIP, int iPort)
    {
        if (isActive)	End();

        initialize();

        IPEndPoint ipEndPoint;

        m_iData = new int[2];
        m_bytebuffer = new ByteBuffer[1];
        m_bytebuffer[0] = new ByteBuffer();
        m_bfaileMsg = false;
        m_TempBuffer = new ByteBuffer();

        m_sServerIp = serverIP;
        m_iServerPort = iPort;

        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        ipEndPoint = new IPEndPoint(IPAddress.Parse(m_sServerIp), m_iServerPort);

        asynResult = 0;
        bool bSocketConnect = false;

        m_Socket.BeginConnect(ipEndPoint, new AsyncCallback(ConnectCallback), m_Socket);
        float fTimeOut = Time.realtimeSinceStartup + 6.0f;

        while (asynResult == 0)
        {
            if (Time.realtimeSinceStartup > fTimeOut)
            {
                Debug.Log("time check : " + Time.realtimeSinceStartup.ToString());
                break;
            }
        }

        // A connect still pending at the timeout leaves asynResult at 0 and counts as a failure.
        if (asynResult == 1) bSocketConnect = true;

        if (bSocketConnect)
        {
            // The ring and write buffer exist only after a successful connect; GetPacket and
            // WritePacket check isActive before touching them.
            m_ReadByteBuffer = new ByteBuffer[100];
            m_WriteByteBuffer = new ByteBuffer();

            for (int j = 0; j < 100; ++j)
            {
                m_ReadByteBuffer[j] = new ByteBuffer();
            }
        }

        m_bAdd = false;
        m_iTempLength = 0;
        if (bSocketConnect)
        {
            m_NetStream = new NetworkStream(m_Socket);
            isActive = true;

            String sLog = String.Format("connect server");
            Debug.Log(sLog);
            WaitForData();
        }
        else
        {
            m_Socket.Close();
            isActive = false;
        }
        m_bfaileMsg = !isActive;
        m_lOldTime = 0;
        m_lPingCheck = 0;
        m_iPingTime = 30;
        return isActive;
    }

    /// <summary>
    /// Each call posts one receive into a fresh 16 KB SocketPacket, so every completed read re-arms
    /// the next through DoRead and no two reads share a buffer.
    /// </summary>
    private static void WaitForData()
    {
        if (m_pfnCallBack == null)
        {
            m_pfnCallBack = new AsyncCallback(DoRead);
        }
        // 소켓 패킷에 대한 상태정보를 저장한다.
        SocketPacket theSocPkt = new SocketPacket();
        // Start listening to the data asynchronously
        theSocPkt.thisSocket = m_Socket;

        m_Socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length,
                                    SocketFlags.None, m_pfnCallBack,
                                    theSocPkt);
    }

    /// <summary>
    /// Data is handed to receive before the next receive is posted, so chunks arrive in order. Zero
    /// bytes means the peer closed, and together with a disposed socket or a socket error it ends
    /// the connection through EndOf without re-arming.
    /// </summary>
    private static void DoRead(IAsyncResult asyn)
    {
        try
        {
            SocketPacket theSockId;

            theSockId = (SocketPacket)asyn.AsyncState;
            // 상대방이 보내준 데이타의 길이를 구한다.
            int iRx = theSockId.thisSocket.EndReceive(asyn);
            if (iRx > 0)
            {
                receive(theSockId.dataBuffer, iRx);
                WaitForData();
            }
            else
            {
                Debug.Log("DoRead : error# BytesRead = " + iRx.ToString());
                EndOf(asyn);
                return;
            }

        }
        catch (System.ObjectDisposedException)
        {
            EndOf(asyn);
        }
        catch (SocketException e)
        {
            Debug.Log("DoRead, #ERROR " + e.Message);
            EndOf(asyn);
        }
    }

    // 이전 소켓의 늦은 읽기 실패가 새로 연결한 소켓을 끊지 않도록 한다.
    private static void EndOf(IAsyncResult asyn)
    {
        if (((SocketPacket)asyn.AsyncState).thisSocket == m_Socket)
            End();
    }

    /// <summary>
    /// Returns at once when already inactive, so later calls from the read, write and poll paths do
    /// nothing. A Shutdown failure still closes the socket in the catch.
    /// </summary>
    public static void End()
    {
        if (!isActive)
            return;

        isActive = false;

        if (m_Socket != null)
        {
            try
            {
                m_Socket.Shutdown(SocketShutdown.Both);
                m_Socket.Close();
            }
            catch (Exception ex1)
            {
                Debug.Log("End, #ERROR " + ex1.Message);
                if (m_Socket != null)
                    m_Socket.Close();
            }
        }
        Debug.Log("SOCKET END ...");
    }

    /// <summary>
    /// Main-loop side of the ring: returns false when inactive, empty or disconnected, and a
    /// disconnect also calls End and sets m_bdisMessage. Otherwise it consumes one slot, puts the
    /// protocol and decrypted length into iData and copies the payload into bytebuffer[0].
    /// </summary>
    public static bool GetPacket(int[] iData, ByteBuffer[] bytebuffer)
    {
        if (!isActive)
            return false;

        if (GetDisconnect())
        {
            End();
            m_bdisMessage = true;
            Debug.Log("socket disconnect");
            return false;
        }

        if (m_iPush == m_iPop)
            return false; //작업이 없다...

        bool bSuccess = false;
        int iProtocol = 0;
        lock (m_ReadByteBuffer[m_iPop])
        {
            // Slot layout written by receive: seed, decrypted length, then the decrypted body,
            // whose first int is the protocol.
            int iWast = m_ReadByteBuffer[m_iPop].getInt();
            int iPacketLength = m_ReadByteBuffer[m_iPop].getInt();

            // A zero or negative length drops the slot but still advances m_iPop, so the ring
            // keeps moving.
            if (iPacketLength <= 0)
            {
                m_ReadByteBuffer[m_iPop].clear();
                m_iPop++;
                if (m_iPop >= 100)
                    m_iPop = 0;
                return bSuccess;
            }

            int iRelict = m_ReadByteBuffer[m_iPop].GetDataSize();
            // Example: a 12-byte decrypted body makes a 20-byte slot. After two getInts iRelict is
            // 12, and the protocol read takes 4. The remaining 8 payload bytes are copied, while
            // iData[1] reports 12.
            if (iPacketLength <= iRelict)
            {
                //이제 사용한 버퍼를 정리
                bytebuffer[0].allocate(iPacketLength);
                iProtocol = m_ReadByteBuffer[m_iPop].getInt();
                iData[0] = iProtocol;
                iData[1] = iPacketLength;
                bytebuffer[0].clear();
                bytebuffer[0].addBytes(m_ReadByteBuffer[m_iPop], m_ReadByteBuffer[m_iPop].GetCurrentPos(), iRelict - 4);
                bSuccess = true;
            }
            else
            {
                Debug.Log("GetPacket, #ERROR relict : " + iRelict.ToString() + ", iWast=" + iWast.ToString() + ",iPacketLength=" + iPacketLength.ToString());
            }
            // The slot is cleared whether or not the packet was complete, so a short slot is
            // dropped, not retried.
            m_ReadByteBuffer[m_iPop].clear();
        }
        m_iPop++;
        if (m_iPop >= 100)
            m_iPop = 0;
        return bSuccess;
    }

    /// <summary>
    /// The iPacketLength argument is overwritten before use; the frame size comes from
    /// pPacket.Length and the encryption result.
    /// </summary>
    public static void WritePacket(int iProtocol, byte[] pPacket, int iPacketLength)
    {
        if (!isActive)
            return;

        if (m_bdisMessage)
            return;

        try
        {
            // Example: a 10-byte payload gives a 14-byte plaintext; if encryption returns 16
            // bytes, 8 + 16 = 24 bytes go on the wire.
            int iPacketSize = sizeof(int);
            if (pPacket != null)
                iPacketSize += pPacket.Length;

            byte[] temp = BitConverter.GetBytes(iProtocol);
            byte[] pBuffer = new byte[iPacketSize];
            for (int i = 0; i < 4; ++i)
                pBuffer[i] = temp[i];

            if (pPacket != null)
            {
                for (int i = 0; i < pPacket.Length; ++i)
                    pBuffer[4 + i] = pPacket[i];
            }

            pBuffer = CryptAES.encrypt(pBuffer);

            // A null result from CryptAES.encrypt drops the packet without sending or ending the
            // connection.
            if (pBuffer == null)
                return;

            iPacketLength = pBuffer.Length;

            int TotalBytes = 8 + iPacketLength;

            // Serializes callers that build frames in the shared write buffer.
            lock (m_WriteByteBuffer)
            {
                m_WriteByteBuffer.allocate(TotalBytes);
                m_WriteByteBuffer.rewind();

                int iSeedCalc = 0;
                System.Random random = new System.Random();
                // Seed range is 0 to m_encrypt.Length - 1, which is 0..249 after initialize.
                iSeedCalc = random.Next(m_encrypt.Length);
                m_WriteByteBuffer.putInt(iSeedCalc);
                m_WriteByteBuffer.putInt(iPacketLength);
                if (iPacketLength > 0) m_WriteByteBuffer.put(pBuffer, 0, iPacketLength);
                // array copies exactly the written bytes, so clearing the buffer and nulling the
                // field below leave the pending BeginWrite's data intact.
                m_WriteBuffer = m_WriteByteBuffer.array();

                if (m_pfnCallBackWrite == null)
                {
                    m_pfnCallBackWrite = new AsyncCallback(DoWrite);
                }

                m_NetStream.BeginWrite(m_WriteBuffer, 0, m_WriteBuffer.Length, m_pfnCallBackWrite, m_NetStream);
                m_WriteByteBuffer.clear();
                m_WriteBuffer = null;
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("send packet error!!!!!, " + e.Message);
            End();
        }
    }

    /// <summary>
    /// Completes one asynchronous write; any failure ends the connection.
    /// </summary>
    private static void DoWrite(IAsyncResult ar)
    {
        try
        {
            NetworkStream theSockWrite = (NetworkStream)ar.AsyncState;
            lock (theSockWrite)
            {
                theSockWrite.EndWrite(ar);
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("do write => send packet error!!!!!" + e.Message);
            End();
        }
    }

    /// <summary>
    /// Prepends bytes left from the previous call, then decrypts and queues each whole frame: an
    /// 8-byte header plus iPacketLength bytes. A trailing partial frame or header stays in
    /// m_TempBuffer for the next call. Exceptions are logged and swallowed.
    /// </summary>
    public static void receive(byte[] readbuffer, int recvsize)
    {
        if (!isActive)
            return;

        if (m_bdisMessage)
            return;

        if (recvsize <= 0)
        {
            return;
        }

        try
        {
            int count = recvsize;
            m_iTempLength = m_TempBuffer.GetDataSize();
            int recvsizetemplength;
            recvsizetemplength = m_iTempLength + count;

            // Fewer than 8 bytes cannot hold a header, so they are only stashed.
            if (recvsizetemplength < 8)
            {
                m_TempBuffer.addBytes(readbuffer, 0, count);
                return;
            }

            // Sized to exactly the stashed plus new bytes, so a frame split across chunks is
            // parsed from one contiguous array.
            ByteBuffer recvbuffer = new ByteBuffer();
            recvbuffer.allocateDirect(recvsizetemplength);
            if (m_iTempLength > 0) recvbuffer.addBytes(m_TempBuffer.GetBuffer(), 0, m_iTempLength);
            m_iTempLength = 0;
            m_TempBuffer.clear();
            recvbuffer.addBytes(readbuffer, 0, count);

            int iSeed = recvbuffer.getInt();
            int iPacketLength = recvbuffer.getInt();
            // Peeks the header: undoing both getInts keeps the read cursor at the frame start,
            // which the body copy and slot copy below index from.
            recvbuffer.SetSeekPos(-8);

            // A negative length, or one so large that adding the 8-byte header would overflow int,
            // closes the connection.
            if (!IsValidPacketLength(iPacketLength))
            {
                Debug.Log("receive, #ERROR invalid packet length : " + iPacketLength.ToString());
                m_TempBuffer.clear();
                m_iTempLength = 0;
                End();
                return;
            }

            // An incomplete first frame stashes the whole combined buffer, growing m_TempBuffer
            // first, and waits for more data.
            if ((iPacketLength + 8) > recvsizetemplength)
            {
                if (recvsizetemplength > 0)
                {
                    m_TempBuffer.ResizeBuffer(recvsizetemplength + 12);
                    m_TempBuffer.addBytes(recvbuffer.GetBuffer(), 0, recvsizetemplength);
                }
                else recvsizetemplength = 0;

                m_iTempLength = recvsizetemplength;

                return;
            }

            // Example: two frames with 20-byte bodies arriving as one 60-byte chunk run this loop
            // twice. The count goes 60 to 32 to 4, and those 4 bytes are stashed as the start of
            // the next header.
            int iTargetLength = iPacketLength + 8;
            while (iTargetLength <= recvsizetemplength)
            {
                // 큐가 차면 메인 루프가 꺼낼 때까지 기다린다. 덮어쓰면 읽지 않은 패킷을 잃는다.
                while ((m_iPush + 1) % 100 == m_iPop && isActive)
                    System.Threading.Thread.Sleep(1);
                lock (m_ReadByteBuffer[m_iPush])
                {
                    // m_TempBuffer is empty here and is grown to hold the encrypted body.
                    m_TempBuffer.ResizeBuffer(iPacketLength);

                    // The body starts 8 bytes past the frame start at the read cursor.
                    recvbuffer.CopyBytes(recvbuffer.GetCurrentPos() + 8, m_TempBuffer.GetBuffer(), 0, iPacketLength);
                    byte[] buffer1 = CryptAES.decrypt(m_TempBuffer.GetBuffer(), iPacketLength);
                    m_TempBuffer.clear();
                    byte[] buffer = BitConverter.GetBytes(buffer1.Length);
                    m_ReadByteBuffer[m_iPush].allocate(buffer1.Length);
                    // Copies the frame's original seed, then the decrypted length and bytes,
                    // giving the layout GetPacket reads.
                    m_ReadByteBuffer[m_iPush].addBytes(recvbuffer, recvbuffer.GetCurrentPos(), 4);
                    m_ReadByteBuffer[m_iPush].addBytes(buffer, 0, 4);
                    m_ReadByteBuffer[m_iPush].addBytes(buffer1, 0, buffer1.Length);
                    // Moves the read cursor from this frame's start to the next frame's start.
                    recvbuffer.SetSeekPos(iTargetLength);

                    m_iPush++;
                    if (m_iPush >= 100)
                        m_iPush = 0;
                }

                recvsizetemplength -= iTargetLength;
                if (recvsizetemplength < 8)
                {
                    if (recvsizetemplength > 0)
                    {
                        m_TempBuffer.addBytes(recvbuffer, recvbuffer.GetCurrentPos(), recvsizetemplength);
                    }
                    else
                        recvsizetemplength = 0;
                    m_iTempLength = recvsizetemplength;
                    return;
                }

                // Same header peek for the next frame, leaving the cursor at its start.
                iSeed = recvbuffer.getInt();
                iPacketLength = recvbuffer.getInt();
                recvbuffer.SetSeekPos(-8);

                if (!IsValidPacketLength(iPacketLength))
                {
                    Debug.Log("receive, #ERROR invalid packet length : " + iPacketLength.ToString());
                    m_TempBuffer.clear();
                    m_iTempLength = 0;
                    End();
                    return;
                }

                iTargetLength = iPacketLength + 8;

                if (iTargetLength > recvsizetemplength)
                {
                    if (recvsizetemplength > 0)
                    {
                        m_TempBuffer.ResizeBuffer(recvsizetemplength + 12);
                        m_TempBuffer.addBytes(recvbuffer, recvbuffer.GetCurrentPos(), recvsizetemplength);
                    }
                    else recvsizetemplength = 0;
                    m_iTempLength = recvsizetemplength;

                    return;
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("jalmenexNetInven:jalmenexReceive, " + e.Message);
        }
    }


    private static bool IsValidPacketLength(int iPacketLength)
    {
        return iPacketLength >= 0 && iPacketLength <= int.MaxValue - 8;
    }

    /// <summary>
    /// A missing socket counts as disconnected. Otherwise Socket.Connected reflects the state as of
    /// the last socket operation.
    /// </summary>
    public static bool GetDisconnect()
    {
        if (m_Socket != null) return (!m_Socket.Connected);
        return true;
    }

    /// <summary>
    /// State for one posted receive: the socket it belongs to, which EndOf compares with m_Socket,
    /// and the 16 KB array the data lands in.
    /// </summary>
    public class SocketPacket
    {
        public System.Net.Sockets.Socket thisSocket;
        public byte[] dataBuffer = new byte[1024 * 16];
    }
}
