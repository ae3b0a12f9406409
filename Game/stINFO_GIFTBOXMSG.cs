/*
 * Holds one received gift-box message and moves it to and from packet buffers. The fields are
 * filled by reading an array of buffers in a fixed order in set, and written to a single buffer in
 * the same order in get. Both methods must keep that order field for field, because neither marks
 * where one value ends and the next begins. The constructor and clear give every field the same
 * default values.
 */
#pragma warning disable 1591

using UnityEngine;

using netDEFINE;			// Mobile Downloader Define;
using packetLobby;			// packetLobby;

public class stINFO_GIFTBOXMSG						// GIFTBOX 받은 선물 정보;
{
	/// <summary>
	/// The high and low message indexes always travel as a pair, high before low, in both set and
	/// get.
	/// </summary>
	public int		nHMSGIDX;							// MESSAGE HIGH INDEX;
	public int		nLMSGIDX;							// MESSAGE LOW  INDEX;
	public string	szFROMID;							// 보낸 사람 ID ( szGame );
	public string	szFROMNICK;							// 보낸 사람 NICK;
	public int		nFROMSEX;							// 보낸 사람 성별;
	public string	szPHOTO;							// 보낸 사람 사진;
	public string	szMSG;								// 보낸 메시지;
	public int		nRECVALUE;							// 선물 교환 가치;

	/////////////////////////////////////////////////////////////////////////////////////////////////
	// 생성자 / 파괴자;
	/////////////////////////////////////////////////////////////////////////////////////////////////
	public stINFO_GIFTBOXMSG()
	{
		// Strings start as string.Empty rather than null, so calling get on a new object writes an
		// empty string for each text field.
		nHMSGIDX	= 0;
		nLMSGIDX	= 0;
		szFROMID	= string.Empty;
		szFROMNICK	= string.Empty;
		nFROMSEX	= 0;
		szPHOTO		= string.Empty;
		szMSG		= string.Empty;
		nRECVALUE	= 0;
	}
	/////////////////////////////////////////////////////////////////////////////////////////////////
	~stINFO_GIFTBOXMSG()
	{
	}
	/////////////////////////////////////////////////////////////////////////////////////////////////
	// Set Structure Param;
	/////////////////////////////////////////////////////////////////////////////////////////////////
	public void set( ByteBuffer[] bBuffer )
	{
		// The reads must follow the order that get writes. Swapping two lines would shift every
		// later value, for example reading the sender's nick as the id.
		nHMSGIDX					= PKMAKER.get_Long( bBuffer );
		nLMSGIDX					= PKMAKER.get_Long( bBuffer );
		szFROMID					= PKMAKER.get_String( bBuffer );
		szFROMNICK					= PKMAKER.get_String( bBuffer );
		// The sender's sex is carried as a single byte on the wire and stored as an int. get
		// writes it back as a byte.
		nFROMSEX					= PKMAKER.get_Byte( bBuffer );
		szPHOTO						= PKMAKER.get_String( bBuffer );
		szMSG						= PKMAKER.get_String( bBuffer );
		nRECVALUE					= PKMAKER.get_Long( bBuffer );
	}
	/////////////////////////////////////////////////////////////////////////////////////////////////
	// Get Structure Param;
	/////////////////////////////////////////////////////////////////////////////////////////////////
	public void get( ByteBuffer bBuffer )
	{
		// Writes in the same order that set reads, so a message written here can be read back by
		// set.
		PKMAKER.make_Long( bBuffer, nHMSGIDX );
		PKMAKER.make_Long( bBuffer, nLMSGIDX );
		PKMAKER.make_String( bBuffer, szFROMID );
		PKMAKER.make_String( bBuffer, szFROMNICK );
		PKMAKER.make_Byte( bBuffer, nFROMSEX );
		PKMAKER.make_String( bBuffer, szPHOTO );
		PKMAKER.make_String( bBuffer, szMSG );
		PKMAKER.make_Long( bBuffer, nRECVALUE ); 
	}
	/////////////////////////////////////////////////////////////////////////////////////////////////
	// 값을 초기화 한다;
	/////////////////////////////////////////////////////////////////////////////////////////////////
	public void clear()
	{
		// Resets to the same values as the constructor, so one instance can be reused for the next
		// message.
		nHMSGIDX	= 0;
		nLMSGIDX	= 0;
		szFROMID	= string.Empty;
		szFROMNICK	= string.Empty;
		nFROMSEX	= 0;
		szPHOTO		= string.Empty;
		szMSG		= string.Empty;
		nRECVALUE	= 0;
	}
};
