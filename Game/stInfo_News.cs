/// <summary>
/// 뉴스정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_NEWS {
	public int			nNEWSTYPE;
	public int			nHNEWSIDX;
	public int			nLNEWSIDX;
	public string		szNEWSTITLE;
	public string		szSTARTDATE;
	public string		szENDDATE;
	/// <summary>
	/// Unlike the other strings, the content starts as null rather than empty, both here and after
	/// clear.
	/// </summary>
	public string		szNEWSCONTENT;
	public string		szNEWSIMGURL;
	public string		szNEWSLINKURL;
	public stINFO_NEWS() {
		nNEWSTYPE = 0;
		nHNEWSIDX = 0;
		nLNEWSIDX = 0;
		szNEWSTITLE = string.Empty;
		szSTARTDATE = string.Empty;
		szENDDATE = string.Empty;
		szNEWSCONTENT = null;
		szNEWSIMGURL = string.Empty;
		szNEWSLINKURL = string.Empty;
	}
	~stINFO_NEWS() {
	}
	/// <summary>
	/// The content is the one field not read with get_String. It arrives as a raw byte array and is
	/// decoded as UTF-8 here. The two index values are each Longs cast to int, H before L.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nNEWSTYPE = PKMAKER.get_Byte( bBuffer );	
		nHNEWSIDX = PKMAKER.get_Long( bBuffer );	
		nLNEWSIDX = PKMAKER.get_Long( bBuffer );	
		szNEWSTITLE = PKMAKER.get_String( bBuffer );	
		szSTARTDATE = PKMAKER.get_String( bBuffer );	
		szENDDATE = PKMAKER.get_String( bBuffer );	
		szNEWSCONTENT = System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray( bBuffer ));	
		szNEWSIMGURL = PKMAKER.get_String( bBuffer );	
		szNEWSLINKURL = PKMAKER.get_String( bBuffer );	
	}
	/// <summary>
	/// Mirrors set. The content is encoded back to UTF-8 bytes and written with make_ByteArray,
	/// between the end date and the image URL strings.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Byte( bBuffer, nNEWSTYPE );	
		PKMAKER.make_Long( bBuffer, nHNEWSIDX );	
		PKMAKER.make_Long( bBuffer, nLNEWSIDX );	
		PKMAKER.make_String( bBuffer, szNEWSTITLE );	
		PKMAKER.make_String( bBuffer, szSTARTDATE );	
		PKMAKER.make_String( bBuffer, szENDDATE );	
		PKMAKER.make_ByteArray( bBuffer, System.Text.Encoding.UTF8.GetBytes(szNEWSCONTENT) );	
		PKMAKER.make_String( bBuffer, szNEWSIMGURL );	
		PKMAKER.make_String( bBuffer, szNEWSLINKURL );	
	}

	/// <summary>
	/// Resets every field. The content goes back to null, matching the constructor.
	/// </summary>
	public void clear() {
		nNEWSTYPE = 0;
		nHNEWSIDX = 0;
		nLNEWSIDX = 0;
		szNEWSTITLE = string.Empty;
		szSTARTDATE = string.Empty;
		szENDDATE = string.Empty;
		szNEWSCONTENT = null;
		szNEWSIMGURL = string.Empty;
		szNEWSLINKURL = string.Empty;
	}
}
/// <summary>
/// 뉴스정보 구조체 End
/// </summary>
