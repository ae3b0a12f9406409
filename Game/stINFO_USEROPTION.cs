/// <summary>
/// 유저 옵션 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_USEROPTION {
	public int			nRECMSG;
	public int			nRECINVITEFRIEND;
	public string		szSTATUSMSG;
	public int			nAUTOSYNCADDRESS;
	public int			nISCONFIRMPHONENUM;
	public int			nISINTEGONGAMEID;
	public int			nISSYNCADDRESS;
	/// <summary>
	/// Defaults match clear(): zero flags and an empty status string, so a new object and a cleared
	/// one write the same bytes through get.
	/// </summary>
	public stINFO_USEROPTION() {
		nRECMSG = 0;
		nRECINVITEFRIEND = 0;
		szSTATUSMSG = string.Empty;
		nAUTOSYNCADDRESS = 0;
		nISCONFIRMPHONENUM = 0;
		nISINTEGONGAMEID = 0;
		nISSYNCADDRESS = 0;
	}
	~stINFO_USEROPTION() {
	}
	/// <summary>
	/// Reads fields in wire order: two bytes, the status string, then four bytes. get writes the
	/// same sequence. A field added or moved must change both methods together, or every later read
	/// lands on the wrong bytes.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nRECMSG = PKMAKER.get_Byte( bBuffer );	
		nRECINVITEFRIEND = PKMAKER.get_Byte( bBuffer );	
		szSTATUSMSG = PKMAKER.get_String( bBuffer );	
		nAUTOSYNCADDRESS = PKMAKER.get_Byte( bBuffer );	
		nISCONFIRMPHONENUM = PKMAKER.get_Byte( bBuffer );	
		nISINTEGONGAMEID = PKMAKER.get_Byte( bBuffer );	
		nISSYNCADDRESS = PKMAKER.get_Byte( bBuffer );	
	}
	/// <summary>
	/// Writes the body in the exact order set reads it. The flag values go through make_Byte, so
	/// they must fit whatever width that helper writes.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Byte( bBuffer, nRECMSG );	
		PKMAKER.make_Byte( bBuffer, nRECINVITEFRIEND );	
		PKMAKER.make_String( bBuffer, szSTATUSMSG );	
		PKMAKER.make_Byte( bBuffer, nAUTOSYNCADDRESS );	
		PKMAKER.make_Byte( bBuffer, nISCONFIRMPHONENUM );	
		PKMAKER.make_Byte( bBuffer, nISINTEGONGAMEID );	
		PKMAKER.make_Byte( bBuffer, nISSYNCADDRESS );	
	}

	/// <summary>
	/// Resets to the constructor's defaults in place, so a holder can reuse the object between
	/// packets.
	/// </summary>
	public void clear() {
		nRECMSG = 0;
		nRECINVITEFRIEND = 0;
		szSTATUSMSG = string.Empty;
		nAUTOSYNCADDRESS = 0;
		nISCONFIRMPHONENUM = 0;
		nISINTEGONGAMEID = 0;
		nISSYNCADDRESS = 0;
	}
}
/// <summary>
/// 유저 옵션 정보 구조체 End
/// </summary>
