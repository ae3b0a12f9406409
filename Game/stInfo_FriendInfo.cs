/// <summary>
/// 친구 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_FRIENDINFO {
	public stINFO_LISTPROFILE		stFRIENDPROFILE;
	public stINFO_CONNECTINFO		stCONNECTINFO;
	public stINFO_FRIENDTYPE		stTYPE;
	public string					szPHONENUM;
	public string					szSTATUSMSG;
	/// <summary>
	/// Allocates the nested records once. set, get and clear reuse them.
	/// </summary>
	public stINFO_FRIENDINFO() {
		stFRIENDPROFILE = new stINFO_LISTPROFILE();
		stCONNECTINFO = new stINFO_CONNECTINFO();
		stTYPE = new stINFO_FRIENDTYPE();
		szPHONENUM = string.Empty;
		szSTATUSMSG = string.Empty;
	}
	~stINFO_FRIENDINFO() {
	}
	/// <summary>
	/// Reads the list profile, then the connect info, then the friend type, then the phone number
	/// and status strings. This status string is its own field, apart from the nested records.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {
		stFRIENDPROFILE.set( bBuffer );
		stCONNECTINFO.set( bBuffer );
		stTYPE.set( bBuffer );
		szPHONENUM = PKMAKER.get_String( bBuffer );	
		szSTATUSMSG = PKMAKER.get_String( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {
		stFRIENDPROFILE.get( bBuffer );
		stCONNECTINFO.get( bBuffer );
		stTYPE.get( bBuffer );
		PKMAKER.make_String( bBuffer, szPHONENUM );	
		PKMAKER.make_String( bBuffer, szSTATUSMSG );	
	}

	public void clear() {
		stFRIENDPROFILE.clear();
		stCONNECTINFO.clear();
		stTYPE.clear();
		szPHONENUM = string.Empty;
		szSTATUSMSG = string.Empty;
	}
}
/// <summary>
/// 친구 정보 구조체 End
/// </summary>
