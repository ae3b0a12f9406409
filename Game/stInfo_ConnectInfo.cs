/// <summary>
/// 접속정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_CONNECTINFO {
	public string		szLASTCONNECT;
	public string		szLASTGAMECODE;
	public int			nISCONNECTED;
	public string		szCURGAMECODE;
	public string		szCURCHANNEL;
	public int			nCURCHNO;
	public int			nCURROOMNO;
	public stINFO_CONNECTINFO() {
		szLASTCONNECT = string.Empty;
		szLASTGAMECODE = string.Empty;
		nISCONNECTED = 0;
		szCURGAMECODE = string.Empty;
		szCURCHANNEL = string.Empty;
		nCURCHNO = 0;
		nCURROOMNO = 0;
	}
	~stINFO_CONNECTINFO() {
	}
	/// <summary>
	/// Order: last-connect string, last game code, connected flag byte, current game code, channel
	/// string, then channel and room numbers as Longs cast to int. This block sits inside both
	/// stINFO_USERINFO and stINFO_FRIENDINFO, so a change here shifts the layout of both.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szLASTCONNECT = PKMAKER.get_String( bBuffer );	
		szLASTGAMECODE = PKMAKER.get_String( bBuffer );	
		nISCONNECTED = PKMAKER.get_Byte( bBuffer );	
		szCURGAMECODE = PKMAKER.get_String( bBuffer );	
		szCURCHANNEL = PKMAKER.get_String( bBuffer );	
		nCURCHNO = PKMAKER.get_Long( bBuffer );	
		nCURROOMNO = PKMAKER.get_Long( bBuffer );	
	}
	/// <summary>
	/// Writes the same seven values in the sequence set reads them.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szLASTCONNECT );	
		PKMAKER.make_String( bBuffer, szLASTGAMECODE );	
		PKMAKER.make_Byte( bBuffer, nISCONNECTED );	
		PKMAKER.make_String( bBuffer, szCURGAMECODE );	
		PKMAKER.make_String( bBuffer, szCURCHANNEL );	
		PKMAKER.make_Long( bBuffer, nCURCHNO );	
		PKMAKER.make_Long( bBuffer, nCURROOMNO );	
	}

	/// <summary>
	/// Restores constructor defaults, so the owner's clear can reuse this embedded instance.
	/// </summary>
	public void clear() {
		szLASTCONNECT = string.Empty;
		szLASTGAMECODE = string.Empty;
		nISCONNECTED = 0;
		szCURGAMECODE = string.Empty;
		szCURCHANNEL = string.Empty;
		nCURCHNO = 0;
		nCURROOMNO = 0;
	}
}
/// <summary>
/// 접속정보 구조체 End
/// </summary>
