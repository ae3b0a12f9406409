/// <summary>
/// SMS로 구매할 OnCash 목록 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_SMSONCASH {
	public string		szSMSNUM;
	public string		szSMSTEXT;
	public int			nSALEVALUE;
	public int			nONCASH;
	public int			nHEARTVALUE;
	public int			nCOINVALUE;
	public string		szHEARTMSG;
	public string		szCOINMSG;
	public stINFO_SMSONCASH() {
		szSMSNUM = string.Empty;
		szSMSTEXT = string.Empty;
		nSALEVALUE = 0;
		nONCASH = 0;
		nHEARTVALUE = 0;
		nCOINVALUE = 0;
		szHEARTMSG = string.Empty;
		szCOINMSG = string.Empty;
	}
	~stINFO_SMSONCASH() {
	}
	/// <summary>
	/// Reads two strings, then four Longs (sale value, cash, heart value, coin value) each cast to
	/// int, then the two message strings.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szSMSNUM = PKMAKER.get_String( bBuffer );	
		szSMSTEXT = PKMAKER.get_String( bBuffer );	
		nSALEVALUE = PKMAKER.get_Long( bBuffer );	
		nONCASH = PKMAKER.get_Long( bBuffer );	
		nHEARTVALUE = PKMAKER.get_Long( bBuffer );	
		nCOINVALUE = PKMAKER.get_Long( bBuffer );	
		szHEARTMSG = PKMAKER.get_String( bBuffer );	
		szCOINMSG = PKMAKER.get_String( bBuffer );	
	}
	/// <summary>
	/// Writes the same eight values in set's order. The four numeric fields go through make_Long.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szSMSNUM );	
		PKMAKER.make_String( bBuffer, szSMSTEXT );	
		PKMAKER.make_Long( bBuffer, nSALEVALUE );	
		PKMAKER.make_Long( bBuffer, nONCASH );	
		PKMAKER.make_Long( bBuffer, nHEARTVALUE );	
		PKMAKER.make_Long( bBuffer, nCOINVALUE );	
		PKMAKER.make_String( bBuffer, szHEARTMSG );	
		PKMAKER.make_String( bBuffer, szCOINMSG );	
	}

	/// <summary>
	/// Restores constructor defaults.
	/// </summary>
	public void clear() {
		szSMSNUM = string.Empty;
		szSMSTEXT = string.Empty;
		nSALEVALUE = 0;
		nONCASH = 0;
		nHEARTVALUE = 0;
		nCOINVALUE = 0;
		szHEARTMSG = string.Empty;
		szCOINMSG = string.Empty;
	}
}
/// <summary>
/// SMS로 구매할 OnCash 목록 정보 구조체 End
/// </summary>
