using UnityEngine;
using System.Text;
using System;


public class PKMAKER
{
    /*! \fn public PKMAKER()
     *  \brief constructor
     */    
    public PKMAKER()
    {
    }
    
    /*! \fn public void make_String(ByteBuffer bBuffer,String szText) 
     * \brief 1바이트 스트링 만들기
     * \param ByteBuffer문자열 정보가 쓰여질 버퍼
     * \param 문자열 
     */
    public static void  make_String(ByteBuffer bBuffer,string szText)
    {
        byte[] data;

        data = Encoding.UTF8.GetBytes(szText);
        bBuffer.put((byte)data.Length);
        bBuffer.put(data);
    }

    /*! \fn public void make_Byte(ByteBuffer bBuffer,int nByte ) 
     * \brief 바이트 만들기
     * \param ByteBuffer바이트 정보가 쓰여질 버퍼
     * \param 바이트
     */
    public static void  make_Byte(ByteBuffer bBuffer,int nByte )
    {
        bBuffer.put((byte)nByte);
    }

    /*! \fn public void make_ByteArray(ByteBuffer buffer, byte[] data) 
     * \brief 2바이트 스트링 만들기
     * \param ByteBuffer바이트 배열 정보가 쓰여질 버퍼
     * \param 바이트 배열
     */
    public static void  make_ByteArray(ByteBuffer bBuffer,byte[] szText) 
    {

        short nSize = (short)szText.Length;

        bBuffer.putShort(nSize);
        bBuffer.put(szText);
    }

    /*! \fn public void make_Long(ByteBuffer bBuffer,int nLong) 
     * \brief 4바이트 스트링 만들기
     * \param ByteBuffer 4바이트 정보가 쓰여질 버퍼
     * \param 4바이트
     */
    public static void   make_Long(ByteBuffer bBuffer,int nLong)
    {
        bBuffer.putInt(nLong);
    }

    public static string  get_String(ByteBuffer[]  bBuffer)
    {
        int nSize = bBuffer[0].getByte();
        byte[] data = new byte[nSize];

        bBuffer[0].get(data, 0, nSize);

        return Encoding.UTF8.GetString(data);

    }


    public static byte[] get_ByteArray(ByteBuffer[]  bBuffer)  
    {
        short nSize = bBuffer[0].getShort();
        if (nSize < 0) nSize = 0;

        byte[] data = new byte[nSize];

        bBuffer[0].get(data, 0, nSize);

        return data;

    }

    public static int get_Byte(ByteBuffer[]  bBuffer)
    {
        return bBuffer[0].getByte();
    }

    public static int get_Long(ByteBuffer[]  bBuffer)
    {
        return bBuffer[0].getInt();
    }

    // The same reads for the callers that hand the buffer array by ref.
    public static string get_String(ref ByteBuffer[] bBuffer) { return get_String(bBuffer); }
    public static byte[] get_ByteArray(ref ByteBuffer[] bBuffer) { return get_ByteArray(bBuffer); }
    public static int get_Byte(ref ByteBuffer[] bBuffer) { return get_Byte(bBuffer); }
    public static int get_Long(ref ByteBuffer[] bBuffer) { return get_Long(bBuffer); }
    public static void make_String(ref ByteBuffer bBuffer, string szText) { make_String(bBuffer, szText); }
    public static void make_Byte(ref ByteBuffer bBuffer, int nByte) { make_Byte(bBuffer, nByte); }
    public static void make_ByteArray(ref ByteBuffer bBuffer, byte[] szText) { make_ByteArray(bBuffer, szText); }
    public static void make_Long(ref ByteBuffer bBuffer, int nLong) { make_Long(bBuffer, nLong); }
}
