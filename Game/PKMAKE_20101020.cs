/*
 * Defines the records and messages exchanged with the game server, each of which mirrors a fixed
 * binary layout. Record types read themselves from a received buffer with set, write themselves
 * with get in the same field order, and reset with clear. Larger records nest smaller ones by
 * calling their set, get and clear at the matching position. Types named R_ parse a whole server
 * reply in their constructor, including lists whose length is sent first. Types named S_ fill a
 * fresh ByteBuffer in send and pass it to GameSocket.WritePacket with a command number. All
 * byte-level work goes through PKMAKER, so each message's layout is just its field order and
 * whether each field is read as a byte, a long or a string.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// ////////////////////////////////////////////////     판섣콱첼녑햐     ////////////////////////////////////////////////
/// </summary>


/// <summary>
/// 식모狗蹈샙
/// </summary>
public class stLEVEL
{
    /// <summary>
    /// Held as an int but read and written as a single byte, like every field paired with get_Byte
    /// and make_Byte in this file.
    /// </summary>
    public int			nLEVEL;					//생갤
    /// <summary>
    /// Fields split into an _H and an _L member always travel as two consecutive longs, the _H one
    /// first, so keep each pair together when reordering.
    /// </summary>
    public int			nPOINT_H;				//쌓齡코휭
    public int			nPOINT_L;
    /// <summary>
    /// The minimum and maximum pairs follow the point pair with the same high-then-low layout,
    /// giving six longs between the two byte fields.
    /// </summary>
    public int			nMIN_POINT_H;			//寧格탬전쌓齡코휭
    public int			nMIN_POINT_L;
    public int			nMAX_POINT_H;			//離격탬矜狼쌓齡코휭
    public int			nMAX_POINT_L;			//離격탬矜狼쌓齡코휭
    
    public int			nISLEVELUP;				//殮섟姦섬꼬玖
    
    public stLEVEL()
    {
        nLEVEL = 0;
        nPOINT_H = 0;
        nPOINT_L = 0;
        nMIN_POINT_H = 0;
        nMIN_POINT_L = 0;
        nMAX_POINT_H = 0;
        nMAX_POINT_L = 0;
        nISLEVELUP = 0;
    }
    ~stLEVEL() { clear(); }
    /// <summary>
    /// Consumes the record from the buffer in the order byte, six longs, byte. stLOBBYUSERINFO and
    /// R_CONNECTREQUEST call it in the middle of their own parsing, so adding or moving a field
    /// here shifts every field those records read after it.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        nLEVEL = PKMAKER.get_Byte( ref bBuffer ); 
        nPOINT_H = PKMAKER.get_Long( ref bBuffer ); 
        nPOINT_L = PKMAKER.get_Long( ref bBuffer ); 
        nMIN_POINT_H = PKMAKER.get_Long( ref bBuffer ); 
        nMIN_POINT_L = PKMAKER.get_Long( ref bBuffer ); 
        nMAX_POINT_H = PKMAKER.get_Long( ref bBuffer ); 
        nMAX_POINT_L = PKMAKER.get_Long( ref bBuffer ); 
        nISLEVELUP = PKMAKER.get_Byte( ref bBuffer ); 
    }
    /// <summary>
    /// Writes the same eight fields in the order set reads them, so a record written here and read
    /// back with set gives equal values; the two methods must be changed together.
    /// </summary>
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_Byte( ref bBuffer, nLEVEL );
        PKMAKER.make_Long( ref bBuffer, nPOINT_H );
        PKMAKER.make_Long( ref bBuffer, nPOINT_L );
        PKMAKER.make_Long( ref bBuffer, nMIN_POINT_H );
        PKMAKER.make_Long( ref bBuffer, nMIN_POINT_L );
        PKMAKER.make_Long( ref bBuffer, nMAX_POINT_H );
        PKMAKER.make_Long( ref bBuffer, nMAX_POINT_L );
        PKMAKER.make_Byte( ref bBuffer, nISLEVELUP );
    }
    /// <summary>
    /// Restores the constructor's zero values in place, which the enclosing records rely on when
    /// they clear their nested stLEVEL without replacing it.
    /// </summary>
    public void clear()
    {
        nLEVEL = 0;
        nPOINT_H = 0;
        nPOINT_L = 0;
        nMIN_POINT_H = 0;
        nMIN_POINT_L = 0;
        nMAX_POINT_H = 0;
        nMAX_POINT_L = 0;
        nISLEVELUP = 0;
    }
}
/// <summary>
/// 품口榴檄토零
/// </summary>
public class stGAMEROOMINFO
{
    /// <summary>
    /// Room number, sent as a long, opens each room entry that R_LOBBYROOMLIST reads.
    /// </summary>
    public int          nNO;				//렘륩腎呵겨
    public string       szNAME;				//렘륩션쩌
    public string       szPWD;				//렘륩쵱쯤
    /// <summary>
    /// The current and maximum counts and nOPEN are one byte each on the wire.
    /// </summary>
    public int         nCURCNT;			//뎠품렘륩훙鑒
    public int         nMAXCNT;			//離댕렘륩훙鑒
    public int         nOPEN;				//렘륩脫역눼쉔

    /// <summary>
    /// The five seat slots repeat one pattern: a byte for nSEXn followed directly by the matching
    /// photo record, interleaved rather than grouped.
    /// </summary>
    public int         nSEX1;				//0 : 轟WaitUser 1: 탰WaitUser
    public stPHOTO_INFO  stPHOTO1;			//1되綾렴왯츰냔
    public int         nSEX2;				//0 : 轟WaitUser 1: 탰WaitUser
    public stPHOTO_INFO  stPHOTO2;			//1되綾렴왯츰냔
    public int         nSEX3;				//0 : 轟WaitUser 1: 탰WaitUser
    public stPHOTO_INFO  stPHOTO3;			//1되綾렴왯츰냔
    public int         nSEX4;				//0 : 轟WaitUser 1: 탰WaitUser
    public stPHOTO_INFO  stPHOTO4;			//1되綾렴왯츰냔
    public int         nSEX5;				//0 : 轟WaitUser 1: 탰WaitUser
    public stPHOTO_INFO  stPHOTO5;			//1되綾렴왯츰냔
    
    /// <summary>
    /// Five rule flags are sent as consecutive bytes right after the fifth photo record.
    /// </summary>
    public int         nRULE1;				//1階윈믈埼0
    public int         nRULE2;				//1딜윈믈埼0
    public int         nRULE3;				//1옘죗윈믈埼0
    public int         nRULE4;				//1륩蛟윈믈埼0
    public int         nRULE5;				//0蜆겜삿섬掘 1蜆겜矜痰
    /// <summary>
    /// The limit pairs and the money pairs are longs, written with the HI-named field before the
    /// LO-named one.
    /// </summary>
    public int         nMIN_LIMIT_HI;		//렘륩黨鑒
    public int         nMIN_LIMIT_LO;		//렘륩黨鑒
    public int         nMAX_LIMIT_HI;		//렘륩離鑒
    public int         nMAX_LIMIT_LO;		//렘륩離鑒
    public int         nHIPANMONEY;			//렘륩崁겜
    public int         nLOPANMONEY;			//렘륩崁겜
    /// <summary>
    /// The viewer counts are single bytes, unlike the long money fields on either side of them.
    /// </summary>
    public int         nCURVIEWPEOPLE;			//뎠품淃철
    public int         nMAXVIEWPEOPLE;			//離댕淃철
    public int         nJHMONEY;			//삿섬쎜틱崁겜
    public int         nJLMONEY;			//삿섬쎜틱崁겜
    /// <summary>
    /// nIPBLOCK is the final byte of the room record.
    /// </summary>
    public int         nIPBLOCK;
    /// <summary>
    /// Allocates all five photo records up front because set, get and clear call into them without
    /// null checks.
    /// </summary>
    public stGAMEROOMINFO( )
    {
        nNO = 0;	
        szNAME = string.Empty;
        szPWD = string.Empty;
        nCURCNT = 0;	
        nMAXCNT = 0;	
        nOPEN = 0;	

        nSEX1 = 0;		
        stPHOTO1 = new stPHOTO_INFO();	
        nSEX2 = 0;		
        stPHOTO2 = new stPHOTO_INFO();	
        nSEX3 = 0;		
        stPHOTO3 = new stPHOTO_INFO();	
        nSEX4 = 0;		
        stPHOTO4 = new stPHOTO_INFO();	
        nSEX5 = 0;		
        stPHOTO5 = new stPHOTO_INFO();	
        
        nRULE1 = 0;		
        nRULE2 = 0;		
        nRULE3 = 0;		
        nRULE4 = 0;		
        nRULE5 = 0;		
        nMIN_LIMIT_HI = 0;
        nMIN_LIMIT_LO = 0;
        nMAX_LIMIT_HI = 0;
        nMAX_LIMIT_LO = 0;
        nHIPANMONEY = 0;	
        nLOPANMONEY = 0;	
        nCURVIEWPEOPLE = 0;
        nMAXVIEWPEOPLE = 0;
        nJHMONEY = 0;
        nJLMONEY = 0;
        nIPBLOCK = 0;
    }
    ~stGAMEROOMINFO( )
    {
        clear();
    }
    /// <summary>
    /// Reads one complete room entry in this order: a long number, two strings, three bytes, then
    /// five pairs of one byte and one photo record, five rule bytes, six longs, two bytes, two
    /// longs and one byte. Each sex byte is read immediately before its own photo record.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        nNO = PKMAKER.get_Long( ref bBuffer ); 
        szNAME = PKMAKER.get_String( ref bBuffer ); 
        szPWD = PKMAKER.get_String( ref bBuffer ); 
        nCURCNT = PKMAKER.get_Byte( ref bBuffer ); 
        nMAXCNT = PKMAKER.get_Byte( ref bBuffer ); 
        nOPEN = PKMAKER.get_Byte( ref bBuffer ); 

        nSEX1 = PKMAKER.get_Byte( ref bBuffer ); 
        stPHOTO1.set( ref bBuffer ); 
        nSEX2 = PKMAKER.get_Byte( ref bBuffer ); 
        stPHOTO2.set( ref bBuffer );
        nSEX3 = PKMAKER.get_Byte( ref bBuffer );
        stPHOTO3.set( ref bBuffer ); 
        nSEX4 = PKMAKER.get_Byte( ref bBuffer ); 
        stPHOTO4.set( ref bBuffer );
        nSEX5 = PKMAKER.get_Byte( ref bBuffer ); 
        stPHOTO5.set( ref bBuffer );
        
        nRULE1 = PKMAKER.get_Byte( ref bBuffer ); 
        nRULE2 = PKMAKER.get_Byte( ref bBuffer ); 
        nRULE3 = PKMAKER.get_Byte( ref bBuffer ); 
        nRULE4 = PKMAKER.get_Byte( ref bBuffer ); 
        nRULE5 = PKMAKER.get_Byte( ref bBuffer ); 
        nMIN_LIMIT_HI = PKMAKER.get_Long( ref bBuffer );
        nMIN_LIMIT_LO = PKMAKER.get_Long( ref bBuffer );
        nMAX_LIMIT_HI = PKMAKER.get_Long( ref bBuffer );
        nMAX_LIMIT_LO = PKMAKER.get_Long( ref bBuffer );
        nHIPANMONEY = PKMAKER.get_Long( ref bBuffer ); 
        nLOPANMONEY = PKMAKER.get_Long( ref bBuffer ); 
        nCURVIEWPEOPLE = PKMAKER.get_Byte( ref bBuffer );
        nMAXVIEWPEOPLE = PKMAKER.get_Byte( ref bBuffer );
        nJHMONEY = PKMAKER.get_Long( ref bBuffer );
        nJLMONEY = PKMAKER.get_Long( ref bBuffer );
        nIPBLOCK = PKMAKER.get_Byte( ref bBuffer );
    }
    /// <summary>
    /// Mirrors set field for field. Any change to the read order must be repeated here, or a record
    /// written by get would be misread by set.
    /// </summary>
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_Long( ref bBuffer, nNO );
        PKMAKER.make_String( ref bBuffer, szNAME );
        PKMAKER.make_String( ref bBuffer, szPWD );
        PKMAKER.make_Byte( ref bBuffer, nCURCNT );
        PKMAKER.make_Byte( ref bBuffer, nMAXCNT );
        PKMAKER.make_Byte( ref bBuffer, nOPEN );

        PKMAKER.make_Byte( ref bBuffer, nSEX1 );
        stPHOTO1.get( ref bBuffer ); 
        PKMAKER.make_Byte( ref bBuffer, nSEX2 );
        stPHOTO2.get( ref bBuffer );
        PKMAKER.make_Byte( ref bBuffer, nSEX3 );
        stPHOTO3.get( ref bBuffer ); 
        PKMAKER.make_Byte( ref bBuffer, nSEX4 );
        stPHOTO4.get( ref bBuffer );
        PKMAKER.make_Byte( ref bBuffer, nSEX5 );
        stPHOTO5.get( ref bBuffer );
        
        PKMAKER.make_Byte( ref bBuffer, nRULE1 );
        PKMAKER.make_Byte( ref bBuffer, nRULE2 );
        PKMAKER.make_Byte( ref bBuffer, nRULE3 );
        PKMAKER.make_Byte( ref bBuffer, nRULE4 );
        PKMAKER.make_Byte( ref bBuffer, nRULE5 );
        PKMAKER.make_Long( ref bBuffer, nMIN_LIMIT_HI );
        PKMAKER.make_Long( ref bBuffer, nMIN_LIMIT_LO );
        PKMAKER.make_Long( ref bBuffer, nMAX_LIMIT_HI );
        PKMAKER.make_Long( ref bBuffer, nMAX_LIMIT_LO );
        PKMAKER.make_Long( ref bBuffer, nHIPANMONEY );
        PKMAKER.make_Long( ref bBuffer, nLOPANMONEY );
        PKMAKER.make_Byte( ref bBuffer, nCURVIEWPEOPLE );
        PKMAKER.make_Byte( ref bBuffer, nMAXVIEWPEOPLE );
        PKMAKER.make_Long( ref bBuffer, nJHMONEY );
        PKMAKER.make_Long( ref bBuffer, nJLMONEY );
        PKMAKER.make_Byte( ref bBuffer, nIPBLOCK );
    }
    /// <summary>
    /// Empties both strings and resets the photo records in place instead of reallocating them, so
    /// the objects created by the constructor stay the ones in use.
    /// </summary>
    public void clear()
    {
        nNO = 0;	
        szNAME = string.Empty;
        szPWD = string.Empty;
        nCURCNT = 0;	
        nMAXCNT = 0;	
        nOPEN = 0;	
        
        nSEX1 = 0;		
        stPHOTO1.clear();	
        nSEX2 = 0;		
        stPHOTO2.clear();	
        nSEX3 = 0;		
        stPHOTO3.clear();	
        nSEX4 = 0;		
        stPHOTO4.clear();	
        nSEX5 = 0;		
        stPHOTO5.clear();	
        
        nRULE1 = 0;		
        nRULE2 = 0;		
        nRULE3 = 0;		
        nRULE4 = 0;		
        nRULE5 = 0;		
        nMIN_LIMIT_HI = 0;
        nMIN_LIMIT_LO = 0;
        nMAX_LIMIT_HI = 0;
        nMAX_LIMIT_LO = 0;
        nHIPANMONEY = 0;	
        nLOPANMONEY = 0;	
        nCURVIEWPEOPLE = 0;
        nMAXVIEWPEOPLE = 0;
        nJHMONEY = 0;
        nJLMONEY = 0;
        nIPBLOCK = 0;
    }
}
/// <summary>
/// 슥브痰빵斤口斤口
/// </summary>
public class stLOBBYUSERINFO 
{
    /// <summary>
    /// Id string that leads each lobby user record.
    /// </summary>
    public string  szID;
    public int  nSEX;					//0:轟 1:탰 2:轟WaitUser 3: 탰WaitUser
    /// <summary>
    /// Nested level record, parsed right after the sex byte and before the photo record.
    /// </summary>
    public stLEVEL stLV;
    public stPHOTO_INFO stPHOTO;		//1되綾렴왯츰냔
    /// <summary>
    /// Point pair of two longs, the H-named field first, following the photo record.
    /// </summary>
    public int  nHPOINT;
    public int  nLPOINT;
    /// <summary>
    /// The five one-byte fields from nPOS to nVIPTYPE close the record in this order.
    /// </summary>
    public int  nPOS;					//뒤貢蜷
    public int  nINVITE;				//꽂엥옙훙절재
    public int nAWAYSET;				//휌旗璘
    public int nADMIN;					//밑잚섬褐
    public int nVIPTYPE;				//VIP변鑒

    /// <summary>
    /// Creates the nested level and photo records so that set can fill them in place.
    /// </summary>
    public stLOBBYUSERINFO()
    {
        szID = string.Empty;
        nSEX = 0;
        stLV = new stLEVEL();					//1되綾렴왯츰냔
        stPHOTO = new stPHOTO_INFO();		//1되綾렴왯츰냔
        nHPOINT = 0;
        nLPOINT = 0;
        nPOS = 0;					//뒤貢蜷
        nINVITE = 0;				//꽂엥옙훙절재
        nAWAYSET = 0;				//휌旗璘
        nADMIN = 0;					//밑잚섬褐
        nVIPTYPE = 0;				//VIP
    }
    ~stLOBBYUSERINFO() { clear(); }
    /// <summary>
    /// Hands the nested parts to stLEVEL.set and stPHOTO_INFO.set between its own reads, so the
    /// buffer position after each call must land exactly on the next field.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        szID = PKMAKER.get_String( ref bBuffer ); 
        nSEX = PKMAKER.get_Byte( ref bBuffer ); 
        stLV.set( ref bBuffer );
        stPHOTO.set( ref bBuffer ); 
        nHPOINT = PKMAKER.get_Long( ref bBuffer ); 
        nLPOINT = PKMAKER.get_Long( ref bBuffer ); 
        nPOS = PKMAKER.get_Byte( ref bBuffer ); 
        nINVITE = PKMAKER.get_Byte( ref bBuffer ); 
        nAWAYSET = PKMAKER.get_Byte( ref bBuffer ); 
        nADMIN = PKMAKER.get_Byte( ref bBuffer ); 
        nVIPTYPE = PKMAKER.get_Byte( ref bBuffer ); 
    }
    /// <summary>
    /// Writes in the same order set reads: id, sex byte, level record, photo record, two longs,
    /// five bytes.
    /// </summary>
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_String( ref bBuffer, szID );
        PKMAKER.make_Byte( ref bBuffer, nSEX );
        stLV.get( ref bBuffer );
        stPHOTO.get( ref bBuffer );
        PKMAKER.make_Long( ref bBuffer, nHPOINT );
        PKMAKER.make_Long( ref bBuffer, nLPOINT );
        PKMAKER.make_Byte( ref bBuffer, nPOS );
        PKMAKER.make_Byte( ref bBuffer, nINVITE );
        PKMAKER.make_Byte( ref bBuffer, nAWAYSET );
        PKMAKER.make_Byte( ref bBuffer, nADMIN );
        PKMAKER.make_Byte( ref bBuffer, nVIPTYPE );
    }
    /// <summary>
    /// Resets the nested level and photo records in place rather than replacing them.
    /// </summary>
    public void clear()
    {
        szID = string.Empty;
        nSEX = 0;
        stLV.clear();
        stPHOTO.clear();
        nHPOINT = 0;
        nLPOINT = 0;
        nPOS = 0;
        nINVITE = 0;
        nAWAYSET = 0;
        nADMIN = 0;
        nVIPTYPE = 0;
    }
}
/// <summary>
/// 逞돔죗깊斤口
/// </summary>
public class stCHANNELLISTINFO
{
	/// <summary>
	/// A channel entry starts with the server name string and the channel number byte, followed by
	/// the current and maximum user counts as longs.
	/// </summary>
	public string                    szSERVERNAME;		// 샘뇟냥묘츰냔
	public int						nCHNO;				// 슥브륩蛟뵀뵀뵈륩蛟 
	public int						nCURUSER;			// 뎠품륩蛟珂鑒
	public int						nMAXUSER;			// 離댕륩蛟珂鑒
	/// <summary>
	/// The address is carried as a string and the port as a long.
	/// </summary>
	public string					szSERVERIP;			// 륩蛟밤랬얌
	public int						nPORT;				// 륩蛟똥왯
    public int                      nENTRY;				// 슥브륩蛟

    public stCHANNELLISTINFO()
    {
        szSERVERNAME = string.Empty;		// 샘뇟냥묘츰냔
        nCHNO = 0;				// 슥브륩蛟뵀뵀뵈륩蛟 
        nCURUSER = 0;			// 뎠품륩蛟珂鑒
        nMAXUSER = 0;			// 離댕륩蛟珂鑒
        szSERVERIP = string.Empty;			// 륩蛟밤랬얌
        nPORT = 0;				// 륩蛟똥왯
        nENTRY = 0;				// 슥브륩蛟
    }
    ~stCHANNELLISTINFO() { clear(); }
    /// <summary>
    /// Reads string, byte, long, long, string, long, byte; get writes the same sequence.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        szSERVERNAME = PKMAKER.get_String( ref bBuffer ); 
        nCHNO = PKMAKER.get_Byte( ref bBuffer ); 
        nCURUSER = PKMAKER.get_Long( ref bBuffer ); 
        nMAXUSER = PKMAKER.get_Long( ref bBuffer ); 
        szSERVERIP = PKMAKER.get_String( ref bBuffer ); 
        nPORT = PKMAKER.get_Long( ref bBuffer ); 
        nENTRY = PKMAKER.get_Byte( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_String( ref bBuffer, szSERVERNAME ); 
        PKMAKER.make_Byte( ref bBuffer, nCHNO ); 
        PKMAKER.make_Long( ref bBuffer, nCURUSER ); 
        PKMAKER.make_Long( ref bBuffer, nMAXUSER ); 
        PKMAKER.make_String( ref bBuffer, szSERVERIP ); 
        PKMAKER.make_Long( ref bBuffer, nPORT ); 
        PKMAKER.make_Byte( ref bBuffer, nENTRY ); 
    }
    public void clear()
    {
        szSERVERNAME = string.Empty;		// 샘뇟냥묘츰냔
        nCHNO = 0;				// 슥브륩蛟뵀뵀뵈륩蛟 
        nCURUSER = 0;			// 뎠품륩蛟珂鑒
        nMAXUSER = 0;			// 離댕륩蛟珂鑒
        szSERVERIP = string.Empty;			// 륩蛟밤랬얌
        nPORT = 0;				// 륩蛟똥왯
        nENTRY = 0;				// 슥브륩蛟
    }
}
/// <summary>
/// 륩蛟츰냔토零
/// </summary>
public class stCHANNELNAMELIST
{
    /// <summary>
    /// Three-field record whose wire order is a level byte, a name string and an entry byte.
    /// </summary>
    public int nCHLVL;
    public string szCHNAME;
    public int nENTRY;				// 슥브렘륩蛟쵱쯤긍뵀 (0:렘륩蛟절끝쵱쯤 1:렘륩蛟唐끝쵱쯤)
    public stCHANNELNAMELIST()
    {
        nCHLVL = 0;
        szCHNAME = string.Empty;
        nENTRY = 0;
    }
    ~stCHANNELNAMELIST() { clear(); }
    /// <summary>
    /// Reads the three fields in declaration order; get and clear follow the same order.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        nCHLVL = PKMAKER.get_Byte( ref bBuffer ); 
        szCHNAME = PKMAKER.get_String( ref bBuffer ); 
        nENTRY = PKMAKER.get_Byte( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_Byte( ref bBuffer, nCHLVL ); 
        PKMAKER.make_String( ref bBuffer, szCHNAME ); 
        PKMAKER.make_Byte( ref bBuffer, nENTRY ); 
    }
    public void clear()
    {
        nCHLVL = 0;
        szCHNAME = string.Empty;
        nENTRY = 0;
    }

}
/// <summary>
/// Item entry: code and in-use flag as bytes, nITEMSEQ, nHOUR and nMINUTE as longs, then the
/// validity string and a VIP byte.
/// </summary>
public class stITEMLIST
{
    public int			nCODE;		// 돨땡륩蛟
    public int			nISUSE;
    public int			nITEMSEQ;
    public int			nHOUR;
    public int			nMINUTE;
    public string		szITEMVALIDTIME;
    public int			nVIPTYPE;
    public stITEMLIST()
    {
        nCODE = 0;		// 돨땡륩蛟
        nISUSE = 0;
        nITEMSEQ = 0;
        nHOUR = 0;
        nMINUTE = 0;
        szITEMVALIDTIME = string.Empty;
        nVIPTYPE = 0;
    }
    ~stITEMLIST() { clear(); }
    /// <summary>
    /// Byte, byte, three longs, string, byte; get must keep this exact sequence.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        nCODE = PKMAKER.get_Byte( ref bBuffer ); 
        nISUSE = PKMAKER.get_Byte( ref bBuffer ); 
        nITEMSEQ = PKMAKER.get_Long( ref bBuffer ); 
        nHOUR = PKMAKER.get_Long( ref bBuffer ); 
        nMINUTE = PKMAKER.get_Long( ref bBuffer ); 
        szITEMVALIDTIME = PKMAKER.get_String( ref bBuffer ); 
        nVIPTYPE = PKMAKER.get_Byte( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_Byte( ref bBuffer, nCODE ); 
        PKMAKER.make_Byte( ref bBuffer, nISUSE ); 
        PKMAKER.make_Long( ref bBuffer, nITEMSEQ ); 
        PKMAKER.make_Long( ref bBuffer, nHOUR ); 
        PKMAKER.make_Long( ref bBuffer, nMINUTE ); 
        PKMAKER.make_String( ref bBuffer, szITEMVALIDTIME ); 
        PKMAKER.make_Byte( ref bBuffer, nVIPTYPE ); 
    }
    public void clear()
    {
        nCODE = 0;		// 돨땡륩蛟
        nISUSE = 0;
        nITEMSEQ = 0;
        nHOUR = 0;
        nMINUTE = 0;
        szITEMVALIDTIME = string.Empty;
        nVIPTYPE = 0;

    }

}
/// <summary>
/// 깃션斤口
/// </summary>
public class stANTE_INFO 
{
    /// <summary>
    /// Seven longs come first (the ante pair, nINDEX, then the min and max pairs), followed by two
    /// one-byte fields.
    /// </summary>
    public int nANTE_H; 
    public int nANTE_L;
    public int nINDEX;
    public int nMIN_H;
    public int nMIN_L;
    public int nMAX_H;
    public int nMAX_L;
    /// <summary>
    /// nANTE_X2 and nDEFAULT_ANTE are the two trailing bytes of the record.
    /// </summary>
    public int nANTE_X2;
    public int nDEFAULT_ANTE;
    public stANTE_INFO()
    {
        nANTE_H = 0; 
        nANTE_L = 0;
        nINDEX = 0;
        nMIN_H = 0;
        nMIN_L = 0;
        nMAX_H = 0;
        nMAX_L = 0;
        nANTE_X2 = 0;
        nDEFAULT_ANTE = 0;
    }
    ~stANTE_INFO() { clear(); }
    /// <summary>
    /// Reads the seven longs and then the two bytes; get writes them back in the same order.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        nANTE_H = PKMAKER.get_Long( ref bBuffer ); 
        nANTE_L = PKMAKER.get_Long( ref bBuffer ); 
        nINDEX = PKMAKER.get_Long( ref bBuffer ); 
        nMIN_H = PKMAKER.get_Long( ref bBuffer ); 
        nMIN_L = PKMAKER.get_Long( ref bBuffer ); 
        nMAX_H = PKMAKER.get_Long( ref bBuffer ); 
        nMAX_L = PKMAKER.get_Long( ref bBuffer ); 
        nANTE_X2 = PKMAKER.get_Byte( ref bBuffer ); 
        nDEFAULT_ANTE = PKMAKER.get_Byte( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_Long( ref bBuffer, nANTE_H ); 
        PKMAKER.make_Long( ref bBuffer, nANTE_L ); 
        PKMAKER.make_Long( ref bBuffer, nINDEX ); 
        PKMAKER.make_Long( ref bBuffer, nMIN_H ); 
        PKMAKER.make_Long( ref bBuffer, nMIN_L ); 
        PKMAKER.make_Long( ref bBuffer, nMAX_H ); 
        PKMAKER.make_Long( ref bBuffer, nMAX_L ); 
        PKMAKER.make_Byte( ref bBuffer, nANTE_X2 ); 
        PKMAKER.make_Byte( ref bBuffer, nDEFAULT_ANTE ); 
    }
    public void clear()
    {
        nANTE_H = 0; 
        nANTE_L = 0;
        nINDEX = 0;
        nMIN_H = 0;
        nMIN_L = 0;
        nMAX_H = 0;
        nMAX_L = 0;
        nANTE_X2 = 0;
        nDEFAULT_ANTE = 0;
    }

}
/// <summary>
/// 寧땍攣俚目斤口
/// </summary>
public class stGOLD_ITEM
{
    /// <summary>
    /// A code string followed by three longs: nONCASH and then the gold pair, H before L.
    /// </summary>
    public string szCODE;
    public int nONCASH;
    public int nGOLD_H;
    public int nGOLD_L;
    public stGOLD_ITEM()
    {
        szCODE = string.Empty;
        nONCASH = 0;
        nGOLD_H = 0;
        nGOLD_L = 0;
    }
    ~stGOLD_ITEM() { clear(); }
    /// <summary>
    /// String first, then the three longs in declaration order.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        szCODE = PKMAKER.get_String( ref bBuffer );
        nONCASH = PKMAKER.get_Long( ref bBuffer );
        nGOLD_H = PKMAKER.get_Long( ref bBuffer );
        nGOLD_L = PKMAKER.get_Long( ref bBuffer );
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_String( ref bBuffer, szCODE );
        PKMAKER.make_Long( ref bBuffer, nONCASH );
        PKMAKER.make_Long( ref bBuffer, nGOLD_H );
        PKMAKER.make_Long( ref bBuffer, nGOLD_L );
    }
    public void clear()
    {
        szCODE = string.Empty;
        nONCASH = 0;
        nGOLD_H = 0;
        nGOLD_L = 0;
    }
}
/// <summary>
/// 汝珂俚목璂
/// </summary>
public class stSMS_ONCASH
{
    /// <summary>
    /// Two strings followed by two longs on the wire.
    /// </summary>
    public string	szSMSNUM;
    public string    szSMSTEXT;
    public int     nSALE_VALUE;
    public int     nONCASH;
    public stSMS_ONCASH( )
    {
        szSMSNUM = string.Empty;
        szSMSTEXT = string.Empty;
        nSALE_VALUE = 0;
        nONCASH = 0;
    }
    ~stSMS_ONCASH() { clear();}
    /// <summary>
    /// Reads the two strings before the two longs, matching get.
    /// </summary>
    public void set( ref ByteBuffer[] bBuffer )
    {
        szSMSNUM = PKMAKER.get_String( ref bBuffer ); 
        szSMSTEXT = PKMAKER.get_String( ref bBuffer ); 
        nSALE_VALUE = PKMAKER.get_Long( ref bBuffer ); 
        nONCASH = PKMAKER.get_Long( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_String( ref bBuffer, szSMSNUM ); 
        PKMAKER.make_String( ref bBuffer, szSMSTEXT ); 
        PKMAKER.make_Long( ref bBuffer, nSALE_VALUE ); 
        PKMAKER.make_Long( ref bBuffer, nONCASH ); 
    }
    public void clear()
    {
        szSMSNUM = string.Empty;
        szSMSTEXT = string.Empty;
        nSALE_VALUE = 0;
        nONCASH = 0;
    }

}
/// <summary>
/// 슥역관빵斤口
/// </summary>
public class stTRANSAC_INFO
{
    /// <summary>
    /// Single-string record; set and get each handle exactly one string.
    /// </summary>
    public string	szTRANSACID;
    public stTRANSAC_INFO()
    {
        szTRANSACID = string.Empty;
    }
    ~stTRANSAC_INFO() { clear(); }
    public void set( ref ByteBuffer[] bBuffer )
    {
        szTRANSACID = PKMAKER.get_String( ref bBuffer ); 
    }
    public void get( ref ByteBuffer bBuffer )
    {
        PKMAKER.make_String( ref bBuffer, szTRANSACID ); 
    }
    public void clear()
    {
        szTRANSACID = string.Empty;
    }

}

/// <summary>
/// 濫폅눼쉔驕뙤토零깊斤口
/// </summary>
public class R_CONNECTED 
{
    /// <summary>
    /// Takes the received buffer but reads nothing from it, so the buffer position is left where it
    /// was.
    /// </summary>
    public R_CONNECTED ( ref ByteBuffer[] bBuffer )
    {}
    ~R_CONNECTED () { clear(); }
    public void clear()
    {}
}

/// <summary>
/// 륩蛟젯쌈핑죗깊斤口
/// </summary>
public class S_CONNECTREQUEST
{
    /// <summary>
    /// Filled in by the caller before send; nothing here checks the values.
    /// </summary>
    public string			szID;						// ID
    public string			szPWD;						// PWD
    public int					nCHANNELNO;					// 렘륩濾뵀뵀뵈륩蛟 Level
    public int					nINVITESETUP;				// 봉嫩魁몸놔넋션쩌
    public int					nALLMESSAGE;				// 侶宅藤繫斤口
    public int					nGAMEMESSAGE;				// 箕제斤口
    public int					nVOICENUM;					// 稜오뵀뵀뵈놓迦뺏綱튤
    public int					nAVTIDX;					// 렷왯뵀뵀뵈륨蠟륜눔뵀뵀뵈
    public string			szVERSION;					// 될쫴밑균쉥소
    public string			szPROVIDEID;				// 깻瑯뵀뵀뵈밑균륩蛟ID
    public S_CONNECTREQUEST() 
    {
        szID = string.Empty;						// ID
        szPWD = string.Empty;						// PWD
        nCHANNELNO = 0;					// 렘륩濾뵀뵀뵈륩蛟 Level
        nINVITESETUP = 0;				// 봉嫩魁몸놔넋션쩌
        nALLMESSAGE = 0;				// 侶宅藤繫斤口
        nGAMEMESSAGE = 0;				// 箕제斤口
        nVOICENUM = 0;					// 稜오뵀뵀뵈놓迦뺏綱튤
        nAVTIDX = 0;					// 렷왯뵀뵀뵈륨蠟륜눔뵀뵀뵈
        szVERSION = string.Empty;			// 될쫴밑균쉥소
        szPROVIDEID = string.Empty;				// 깻瑯뵀뵀뵈밑균륩蛟ID
    }
    /// <summary>
    /// Builds the login body in a new ByteBuffer: the id and password strings, six one-byte
    /// settings from nCHANNELNO to nAVTIDX, then the version and provider strings. It then sends
    /// the body under C_CONNECTREQUEST.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String( ref bBuffer, szID );					
        PKMAKER.make_String( ref bBuffer, szPWD );					
        PKMAKER.make_Byte( ref bBuffer, nCHANNELNO );				
        PKMAKER.make_Byte( ref bBuffer, nINVITESETUP );				
        PKMAKER.make_Byte( ref bBuffer, nALLMESSAGE );				
        PKMAKER.make_Byte( ref bBuffer, nGAMEMESSAGE );				
        PKMAKER.make_Byte( ref bBuffer, nVOICENUM );					
        PKMAKER.make_Byte( ref bBuffer, nAVTIDX );					
        PKMAKER.make_String( ref bBuffer, szVERSION );				
        PKMAKER.make_String( ref bBuffer, szPROVIDEID );				

        // Every send in this file ends with this same call: the command number, the buffer's array
        // and its _nAddPos.
        GameSocket.WritePacket( (int)GlobalDefine.eCommand.C_CONNECTREQUEST, bBuffer.array( ),  bBuffer._nAddPos );
    }
    ~S_CONNECTREQUEST() { clear(); }
    /// <summary>
    /// Resets every field to its constructor value so the object can be refilled and sent again.
    /// </summary>
    public void clear()
    {
        szID = string.Empty;						// ID
        szPWD = string.Empty;						// PWD
        nCHANNELNO = 0;					// 렘륩濾뵀뵀뵈륩蛟 Level
        nINVITESETUP = 0;				// 봉嫩魁몸놔넋션쩌
        nALLMESSAGE = 0;				// 侶宅藤繫斤口
        nGAMEMESSAGE = 0;				// 箕제斤口
        nVOICENUM = 0;					// 稜오뵀뵀뵈놓迦뺏綱튤
        nAVTIDX = 0;					// 렷왯뵀뵀뵈륨蠟륜눔뵀뵀뵈
        szVERSION = string.Empty;			// 될쫴밑균쉥소
        szPROVIDEID = string.Empty;				// 깻瑯뵀뵀뵈밑균륩蛟ID
    }
}
/// <summary>
/// 륩蛟젯쌈埼죗깊斤口
/// </summary>
public class R_CONNECTREQUEST
{
    /// <summary>
    /// Login reply fields, filled in the order the constructor reads them.
    /// </summary>
    public string			szID;					// ID
    public int					nCHLVL;					// 륩蛟lEVEL
    public string			szUSERIP;				// 슥브륩蛟렝岺
    public stLEVEL			stLV;					// 玖숩斤口
    public stPHOTO_INFO		stPHOTO;				// 썩태斤口
    public int					nSEX;					// 냥묘
    public int					nHPOINT;				// 쌓齡코휭
    public int					nLPOINT;				// 쌓齡코휭
    public int					nGAME;					// 駕빔鑒
    public int					nWIN;					// 刀적鑒
    public int					nLOSE;					// 渴鑒
    public int					nMYROOMCNT;				// 챙몸렘륩
    public string			szCHNNAME;				// 피륩蛟츰냔
    public int					nGONGJITYPE;			// 로攻잚謹
    public string			szGONGJIMEMO;			// 로攻뵀짇
    public int					nISDISCONNECTED;		// 劤貢
    public int					nISADMIN;				// 밑잚섬
    public int					nCOMNUM;				// ?뵀뵀뵈
    public int					nVIPTYPE;				// 섬빵뵀뵀뵈
    public int					nCHANGE_PWD;				// 슥빳쵱쯤경屢
    public int					nUPDATE;				// 경劤역호굶뒈
    public int					nNICKSET;
    /// <summary>
    /// Parses the whole login reply during construction. It reads the id string, the channel level
    /// byte and the address string, then the nested level and photo records, then the sex byte and
    /// six longs (the point pair, nGAME, nWIN, nLOSE, nMYROOMCNT). Next come szCHNNAME, nGONGJITYPE
    /// and szGONGJIMEMO, and seven trailing bytes ending with nNICKSET.
    /// </summary>
    public R_CONNECTREQUEST( ref ByteBuffer[] bBuffer )
    {
        szID = PKMAKER.get_String(ref bBuffer );					// ID
        nCHLVL = PKMAKER.get_Byte(ref bBuffer );					// 륩蛟lEVEL
        szUSERIP = PKMAKER.get_String(ref bBuffer );				// 슥브륩蛟렝岺
        // Each nested record is allocated just before its set call, because set fills an existing
        // object rather than returning a new one.
        stLV = new stLEVEL();						// 玖숩斤口
        stLV.set( ref bBuffer );
        stPHOTO = new stPHOTO_INFO();					// 썩태斤口
        stPHOTO.set( ref bBuffer );
        nSEX = PKMAKER.get_Byte(ref bBuffer );					// 냥묘
        nHPOINT = PKMAKER.get_Long(ref bBuffer );				// 쌓齡코휭
        nLPOINT = PKMAKER.get_Long(ref bBuffer );				// 쌓齡코휭
        nGAME = PKMAKER.get_Long(ref bBuffer );					// 駕빔鑒
        nWIN = PKMAKER.get_Long(ref bBuffer );					// 刀적鑒
        nLOSE = PKMAKER.get_Long(ref bBuffer );					// 渴鑒
        nMYROOMCNT = PKMAKER.get_Long(ref bBuffer );				// 챙몸렘륩
        szCHNNAME = PKMAKER.get_String(ref bBuffer );			// 피륩蛟츰냔
        nGONGJITYPE = PKMAKER.get_Byte(ref bBuffer );			// 로攻잚謹
        szGONGJIMEMO = PKMAKER.get_String(ref bBuffer );			// 로攻뵀짇
        nISDISCONNECTED = PKMAKER.get_Byte(ref bBuffer );		// 劤貢
        nISADMIN = PKMAKER.get_Byte(ref bBuffer );				// 밑잚섬
        nCOMNUM = PKMAKER.get_Byte(ref bBuffer );				// ?뵀뵀뵈
        nVIPTYPE = PKMAKER.get_Byte(ref bBuffer );				// 섬빵뵀뵀뵈
        nCHANGE_PWD = PKMAKER.get_Byte(ref bBuffer);				// 슥빳쵱쯤경屢
        nUPDATE = PKMAKER.get_Byte(ref bBuffer);				// 경劤역호굶뒈
        nNICKSET = PKMAKER.get_Byte(ref bBuffer);
    }
    /// <summary>
    /// Relies on the constructor having created stLV and stPHOTO, and resets them in place.
    /// </summary>
    public void clear()
    {
        szID = string.Empty;					// ID
        nCHLVL = 0;					// 륩蛟lEVEL
        szUSERIP = string.Empty;				// 슥브륩蛟렝岺
        stLV.clear();					// 玖숩斤口
        stPHOTO.clear();					// 썩태斤口
        nSEX = 0;					// 냥묘
        nHPOINT = 0;				// 쌓齡코휭
        nLPOINT = 0;				// 쌓齡코휭
        nGAME = 0;					// 駕빔鑒
        nWIN = 0;					// 刀적鑒
        nLOSE = 0;					// 渴鑒
        nMYROOMCNT = 0;				// 챙몸렘륩
        szCHNNAME = string.Empty;			// 피륩蛟츰냔
        nGONGJITYPE = 0;			// 로攻잚謹
        szGONGJIMEMO = string.Empty;			// 로攻뵀짇
        nISDISCONNECTED = 0;		// 劤貢
        nISADMIN = 0;				// 밑잚섬
        nCOMNUM = 0;				// ?뵀뵀뵈
        nVIPTYPE = 0;				// 섬빵뵀뵀뵈
        nCHANGE_PWD = 0;				// 슥빳쵱쯤경屢
        nUPDATE = 0;				// 경劤역호굶뒈
        nNICKSET = 0;
    }
}
/// <summary>
/// 륩蛟젯쌈
/// </summary>
public class R_CONNECTREQUESTERROR
{
    /// <summary>
    /// Error reply carrying a single string, read in the constructor.
    /// </summary>
    public string szERRMSG;
    public R_CONNECTREQUESTERROR( ref ByteBuffer[] bBuffer )
    {
        szERRMSG = PKMAKER.get_String(ref bBuffer );				// PASSWORD묘콘뎠貫
    }
    ~R_CONNECTREQUESTERROR()  { clear(); }
    public void clear()
    {
        szERRMSG = string.Empty;				// PASSWORD묘콘뎠貫
    }
}
/// <summary>
/// 륩蛟젯쌈못珂
/// </summary>
public class S_DISCONNECTED 
{
    public S_DISCONNECTED () 
    { 
    }
    /// <summary>
    /// Nothing is written to the new buffer, so this message has no body fields, only the
    /// C_DISCONNECTED command.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        GameSocket.WritePacket( (int)GlobalDefine.eCommand.C_DISCONNECTED, bBuffer.array(), bBuffer._nAddPos );
    }
    ~S_DISCONNECTED () { clear(); }
    public void clear()
    {
    }
}
/// <summary>
/// 뒈掘濫폅諒뻑
/// </summary>
public class S_PING 
{
    public S_PING ( ) 
    { 
    }
    /// <summary>
    /// Same empty body as S_DISCONNECTED, sent under C_PING. The object holds no state, so one
    /// instance can be sent repeatedly.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        GameSocket.WritePacket( (int)GlobalDefine.eCommand.C_PING, bBuffer.array(), bBuffer._nAddPos );
    }
    ~S_PING ( ) { clear( ); }
    public void clear()
    {
    }
}
/// <summary>
/// 斤口냥묘
/// </summary>
public class R_LOBBYUSERLIST
{
    /// <summary>
    /// One entry per user, in the order the server sent them.
    /// </summary>
    public List<stLOBBYUSERINFO> lUSERS;
    /// <summary>
    /// Reads a long count and then that many user records back to back; a count of 2, for example,
    /// yields two consecutive stLOBBYUSERINFO layouts. A count of zero or below skips the loop and
    /// leaves an empty list.
    /// </summary>
    public R_LOBBYUSERLIST( ref ByteBuffer[] bBuffer )
    {
        int nCount = 0;
        lUSERS = new List<stLOBBYUSERINFO>();
        nCount = PKMAKER.get_Long( ref bBuffer );		// 渴놔鑒
        for (int i = 0; i < nCount; i++)
        {
            // Each entry gets a fresh record, so list elements never share nested objects.
            stLOBBYUSERINFO user = new stLOBBYUSERINFO();
            user.set( ref bBuffer );
            lUSERS.Add( user );
        }
    }
    /// <summary>
    /// Resets each user in place before emptying the list, so a user taken out of the list earlier
    /// also ends up with zeroed fields.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < lUSERS.Count; i++)
        {
            stLOBBYUSERINFO user = lUSERS[i];
            user.clear();
        }
        lUSERS.Clear();
    }
}
/// <summary>
/// 浬븐쵠숩냥묘
/// </summary>
public class R_LOBBYROOMLIST 
{
    public List<stGAMEROOMINFO> lROOMS;
    /// <summary>
    /// Same count-then-records layout as R_LOBBYUSERLIST, with stGAMEROOMINFO entries. One wrong
    /// field width in stGAMEROOMINFO therefore misreads every room that follows it.
    /// </summary>
    public R_LOBBYROOMLIST( ref ByteBuffer[] bBuffer )
    {
        int nCount = 0;
        lROOMS = new List<stGAMEROOMINFO>();
        nCount = PKMAKER.get_Long( ref bBuffer );		// 쏵넋貫監롸鑒
        for (int i = 0; i < nCount; i++)
        {
            stGAMEROOMINFO room = new stGAMEROOMINFO();
            room.set( ref bBuffer );
            lROOMS.Add( room );
        }
    }
    /// <summary>
    /// Clears each room record in place, then empties the list.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < lROOMS.Count; i++ )
        {
            stGAMEROOMINFO room = lROOMS[i];
            room.clear();
        }
        lROOMS.Clear();
    }
}
/// <summary>
/// Wraps exactly one lobby user record with no count in front of it, unlike R_LOBBYUSERLIST.
/// </summary>
public class R_ONEUSERINSERT 
{
    public stLOBBYUSERINFO stUSER;
    public R_ONEUSERINSERT( ref ByteBuffer[] bBuffer )
    {
        stUSER = new stLOBBYUSERINFO();		// 놓迦뺏돨됴빅斤口
        stUSER.set( ref bBuffer );
    }
    public void clear()
    {
        stUSER.clear();
    }
}
/// <summary>
/// Carries only a user id string, read in the constructor.
/// </summary>
public class R_ONEUSERDELETE 
{
    public string szUID;
    public R_ONEUSERDELETE( ref ByteBuffer[] bBuffer )
    {
        szUID = PKMAKER.get_String(ref bBuffer );				// ID
    }
    ~R_ONEUSERDELETE() { clear(); } 
    public void clear()
    {
        szUID = string.Empty;				// ID
    }
}
/// <summary>
/// 螟喇鑒앴齡틱냥묘
/// </summary>
public class S_CHATMESSAGE 
{
    public string   szCMSG;				// 齡틱鑒앴
    public int nMSGCOLOR;				// 齡틱닸되
    public S_CHATMESSAGE() 
    {
        szCMSG = string.Empty;				// 齡틱鑒앴
        nMSGCOLOR = 0;				// 齡틱닸되
    }
    /// <summary>
    /// Writes the message text and then the color byte, and sends them under C_CHATMESSAGE. No
    /// sender id is written, whereas R_CHATMESSAGE reads one before the text.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(ref bBuffer, szCMSG );				// 齡틱鑒앴
        PKMAKER.make_Byte(ref bBuffer, nMSGCOLOR );				// 齡틱닸되

        GameSocket.WritePacket( (int)GlobalDefine.eCommand.C_CHATMESSAGE, bBuffer.array(), bBuffer._nAddPos );
    }
    ~S_CHATMESSAGE() { clear(); }
    public void clear()
    {
        szCMSG = string.Empty;				// 齡틱鑒앴
        nMSGCOLOR = 0;				// 齡틱닸되
    }
}
/// <summary>
/// 齡틱냥묘
/// </summary>
public class R_CHATMESSAGE 
{
    public string   szUID;				// 齡틱놓迦포뎠貫
    public string   szCMSG;				// 齡틱鑒앴
    public int nMSGCOLOR;				// 齡틱닸되
    /// <summary>
    /// Reads the sender id string, then the text string and the color byte, which is the order
    /// S_CHATMESSAGE writes its two fields but with the id in front.
    /// </summary>
    public R_CHATMESSAGE( ref ByteBuffer[] bBuffer )
    {
        szUID = PKMAKER.get_String(ref bBuffer );				// 齡틱놓迦포뎠貫
        szCMSG = PKMAKER.get_String(ref bBuffer );				// 齡틱鑒앴
        nMSGCOLOR = PKMAKER.get_Byte(ref bBuffer );				// 齡틱닸되
    }
    ~R_CHATMESSAGE() { clear(); }
    public void clear()
    {
        szUID = string.Empty;				// 齡틱놓迦포뎠貫
        szCMSG = string.Empty;				// 齡틱鑒앴
        nMSGCOLOR = 0;				// 齡틱닸되
    }
}
