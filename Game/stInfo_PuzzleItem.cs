/// <summary>
/// 퍼즐 아이템 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_PUZZLEITEM {
	/// <summary>
	/// The first four fields and their wire form match stINFO_GOLDITEM. Three strings come before
	/// the type byte, though, so the two records cannot be read in place of each other.
	/// </summary>
	public string		szCODE;
	public int			nONCASH;
	public int			nHGOLD;
	public int			nLGOLD;
	public string		szIMGURL;
	public string		szITEMNAME;
	public string		szITEMINFO;
	public int			nITEMTYPE;
	public stINFO_PUZZLEITEM() {
		szCODE = string.Empty;
		nONCASH = 0;
		nHGOLD = 0;
		nLGOLD = 0;
		szIMGURL = string.Empty;
		szITEMNAME = string.Empty;
		szITEMINFO = string.Empty;
		nITEMTYPE = 0;
	}
	~stINFO_PUZZLEITEM() {
	}
	/// <summary>
	/// Order: code, cash Long, gold H and L Longs, then the image URL, name and info strings, then
	/// the type byte.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szCODE = PKMAKER.get_String( bBuffer );	
		nONCASH = PKMAKER.get_Long( bBuffer );	
		nHGOLD = PKMAKER.get_Long( bBuffer );	
		nLGOLD = PKMAKER.get_Long( bBuffer );	
		szIMGURL = PKMAKER.get_String( bBuffer );	
		szITEMNAME = PKMAKER.get_String( bBuffer );	
		szITEMINFO = PKMAKER.get_String( bBuffer );	
		nITEMTYPE = PKMAKER.get_Byte( bBuffer );	
	}
	/// <summary>
	/// Writes exactly what set reads, in the same order and with the same helpers.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szCODE );	
		PKMAKER.make_Long( bBuffer, nONCASH );	
		PKMAKER.make_Long( bBuffer, nHGOLD );	
		PKMAKER.make_Long( bBuffer, nLGOLD );	
		PKMAKER.make_String( bBuffer, szIMGURL );	
		PKMAKER.make_String( bBuffer, szITEMNAME );	
		PKMAKER.make_String( bBuffer, szITEMINFO );	
		PKMAKER.make_Byte( bBuffer, nITEMTYPE );	
	}

	/// <summary>
	/// Restores constructor defaults.
	/// </summary>
	public void clear() {
		szCODE = string.Empty;
		nONCASH = 0;
		nHGOLD = 0;
		nLGOLD = 0;
		szIMGURL = string.Empty;
		szITEMNAME = string.Empty;
		szITEMINFO = string.Empty;
		nITEMTYPE = 0;
	}
}
/// <summary>
/// 퍼즐 아이템 정보 구조체 End
/// </summary>
