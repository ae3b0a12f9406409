/// <summary>
/// 프로필 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_PROFILEINFO {
	public string		szID;
	public string		szNICK;
	public int			nSEX;
	public int			nLEVEL;
	public string		szPHOTO;
	/// <summary>
	/// The GAMEMONEY and COIN amounts each travel as two separate Long values, H first and then L.
	/// They stay split into two ints here, and nothing in this type combines them.
	/// </summary>
	public int			nGAMEMONEY_H;
	public int			nGAMEMONEY_L;
	public int			nCOIN_H;
	public int			nCOIN_L;
	public string		szSTATUSMSG;
	public int			nLIKECNT;
	public int			nAUTHPHONE;
	public stINFO_PROFILEINFO() {
		szID = string.Empty;
		szNICK = string.Empty;
		nSEX = 0;
		nLEVEL = 0;
		szPHOTO = string.Empty;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
		szSTATUSMSG = string.Empty;
		nLIKECNT = 0;
		nAUTHPHONE = 0;
	}
	~stINFO_PROFILEINFO() {
	}
	/// <summary>
	/// Layout: ID, nick, sex byte, level byte, photo string, four Longs for the money and coin
	/// pairs, status string, like count Long, auth byte. Each get_Long result is cast to int.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szID = PKMAKER.get_String( bBuffer );	
		szNICK = PKMAKER.get_String( bBuffer );	
		nSEX = PKMAKER.get_Byte( bBuffer );	
		nLEVEL = PKMAKER.get_Byte( bBuffer );	
		szPHOTO = PKMAKER.get_String( bBuffer );	
		nGAMEMONEY_H = PKMAKER.get_Long( bBuffer );	
		nGAMEMONEY_L = PKMAKER.get_Long( bBuffer );	
		nCOIN_H = PKMAKER.get_Long( bBuffer );	
		nCOIN_L = PKMAKER.get_Long( bBuffer );	
		szSTATUSMSG = PKMAKER.get_String( bBuffer );	
		nLIKECNT = PKMAKER.get_Long( bBuffer );	
		nAUTHPHONE = PKMAKER.get_Byte( bBuffer );	
	}
	/// <summary>
	/// Mirrors set. If a field's helper (Byte or Long) changes here but not in set, the byte count
	/// changes and every later field in the packet is misread.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szID );	
		PKMAKER.make_String( bBuffer, szNICK );	
		PKMAKER.make_Byte( bBuffer, nSEX );	
		PKMAKER.make_Byte( bBuffer, nLEVEL );	
		PKMAKER.make_String( bBuffer, szPHOTO );	
		PKMAKER.make_Long( bBuffer, nGAMEMONEY_H );	
		PKMAKER.make_Long( bBuffer, nGAMEMONEY_L );	
		PKMAKER.make_Long( bBuffer, nCOIN_H );	
		PKMAKER.make_Long( bBuffer, nCOIN_L );	
		PKMAKER.make_String( bBuffer, szSTATUSMSG );	
		PKMAKER.make_Long( bBuffer, nLIKECNT );	
		PKMAKER.make_Byte( bBuffer, nAUTHPHONE );	
	}

	/// <summary>
	/// Restores constructor defaults in place. stINFO_USERINFO.clear relies on this.
	/// </summary>
	public void clear() {
		szID = string.Empty;
		szNICK = string.Empty;
		nSEX = 0;
		nLEVEL = 0;
		szPHOTO = string.Empty;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
		szSTATUSMSG = string.Empty;
		nLIKECNT = 0;
		nAUTHPHONE = 0;
	}
}
/// <summary>
/// 프로필 정보 구조체 End
/// </summary>
