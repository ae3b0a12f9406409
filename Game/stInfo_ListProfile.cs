/// <summary>
/// 목록용 프로필 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_LISTPROFILE {
	/// <summary>
	/// A reduced profile. Unlike stINFO_PROFILEINFO, the photo string comes right after the nick
	/// and before the sex byte, so the two layouts differ even for the fields they share.
	/// </summary>
	public string		szID;
	public string		szNICK;
	public string		szPHOTO;
	public int			nSEX;
	public int			nAUTHPHONE;
	public stINFO_LISTPROFILE() {
		szID = string.Empty;
		szNICK = string.Empty;
		szPHOTO = string.Empty;
		nSEX = 0;
		nAUTHPHONE = 0;
	}
	~stINFO_LISTPROFILE() {
	}
	/// <summary>
	/// Reads three strings, then the sex and auth bytes.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szID = PKMAKER.get_String( bBuffer );	
		szNICK = PKMAKER.get_String( bBuffer );	
		szPHOTO = PKMAKER.get_String( bBuffer );	
		nSEX = PKMAKER.get_Byte( bBuffer );	
		nAUTHPHONE = PKMAKER.get_Byte( bBuffer );	
	}
	/// <summary>
	/// Writes the same five values in set's order.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szID );	
		PKMAKER.make_String( bBuffer, szNICK );	
		PKMAKER.make_String( bBuffer, szPHOTO );	
		PKMAKER.make_Byte( bBuffer, nSEX );	
		PKMAKER.make_Byte( bBuffer, nAUTHPHONE );	
	}

	public void clear() {
		szID = string.Empty;
		szNICK = string.Empty;
		szPHOTO = string.Empty;
		nSEX = 0;
		nAUTHPHONE = 0;
	}
}
/// <summary>
/// 목록용 프로필 정보 구조체 End
/// </summary>
