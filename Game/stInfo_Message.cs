/// <summary>
/// 쪽지 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_MESSAGE {
	public stINFO_LISTPROFILE		stFROMPROFILE;
	public string		szDATE;
	public int			nHMSGIDX;
	public int			nLMSGIDX;
	public int			nMSGTYPE;
	public string		szMSG;
	public stINFO_MESSAGE() {
		stFROMPROFILE = new stINFO_LISTPROFILE();
		szDATE = string.Empty;
		nHMSGIDX = 0;
		nLMSGIDX = 0;
		nMSGTYPE = 0;
		// The body starts as null, not empty, here and after clear.
		szMSG = null;
	}
	~stINFO_MESSAGE() {
	}
	/// <summary>
	/// Reads the sender profile, date string, H/L index pair, type byte, then the body. Like the
	/// news content, the body is a byte array decoded as UTF-8 rather than a get_String value.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {
		stFROMPROFILE.set( bBuffer );
		szDATE = PKMAKER.get_String( bBuffer );	
		nHMSGIDX = PKMAKER.get_Long( bBuffer );	
		nLMSGIDX = PKMAKER.get_Long( bBuffer );	
		nMSGTYPE = PKMAKER.get_Byte( bBuffer );	
		szMSG = System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray( bBuffer ));	
	}
	/// <summary>
	/// Mirrors set. The body is encoded to UTF-8 bytes and written last with make_ByteArray.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {
		stFROMPROFILE.get( bBuffer );
		PKMAKER.make_String( bBuffer, szDATE );	
		PKMAKER.make_Long( bBuffer, nHMSGIDX );	
		PKMAKER.make_Long( bBuffer, nLMSGIDX );	
		PKMAKER.make_Byte( bBuffer, nMSGTYPE );	
		PKMAKER.make_ByteArray( bBuffer, System.Text.Encoding.UTF8.GetBytes(szMSG) );	
	}

	public void clear() {
		stFROMPROFILE.clear();
		szDATE = string.Empty;
		nHMSGIDX = 0;
		nLMSGIDX = 0;
		nMSGTYPE = 0;
		szMSG = null;
	}
}
/// <summary>
/// 쪽지 정보 구조체 End
/// </summary>
