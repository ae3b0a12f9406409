/// <summary>
/// 사진정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_PHOTOINFO {
	public string		szPHOTO;
	public int			nUSE;
	public int			nWAITSTATE;
	public stINFO_PHOTOINFO() {
		szPHOTO = string.Empty;
		nUSE = 0;
		nWAITSTATE = 0;
	}
	~stINFO_PHOTOINFO() {
	}
	/// <summary>
	/// Reads the photo string and then two flag bytes. get writes the same three values in the same
	/// order.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szPHOTO = PKMAKER.get_String( bBuffer );	
		nUSE = PKMAKER.get_Byte( bBuffer );	
		nWAITSTATE = PKMAKER.get_Byte( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szPHOTO );	
		PKMAKER.make_Byte( bBuffer, nUSE );	
		PKMAKER.make_Byte( bBuffer, nWAITSTATE );	
	}

	/// <summary>
	/// Restores constructor defaults.
	/// </summary>
	public void clear() {
		szPHOTO = string.Empty;
		nUSE = 0;
		nWAITSTATE = 0;
	}
}
/// <summary>
/// 사진정보 구조체 End
/// </summary>
