/// <summary>
/// 골드 아이템 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_GOLDITEM {
	public string		szCODE;
	public int			nONCASH;
	public int			nHGOLD;
	public int			nLGOLD;
	public int			nITEMTYPE;
	public stINFO_GOLDITEM() {
		szCODE = string.Empty;
		nONCASH = 0;
		nHGOLD = 0;
		nLGOLD = 0;
		nITEMTYPE = 0;
	}
	~stINFO_GOLDITEM() {
	}
	/// <summary>
	/// Reads the code string, three Longs (the cash amount, then the gold H/L pair), then the type
	/// byte. get writes the same order, and each Long is cast to int.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		szCODE = PKMAKER.get_String( bBuffer );	
		nONCASH = PKMAKER.get_Long( bBuffer );	
		nHGOLD = PKMAKER.get_Long( bBuffer );	
		nLGOLD = PKMAKER.get_Long( bBuffer );	
		nITEMTYPE = PKMAKER.get_Byte( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_String( bBuffer, szCODE );	
		PKMAKER.make_Long( bBuffer, nONCASH );	
		PKMAKER.make_Long( bBuffer, nHGOLD );	
		PKMAKER.make_Long( bBuffer, nLGOLD );	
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
		nITEMTYPE = 0;
	}
}
/// <summary>
/// 골드 아이템 정보 구조체 End
/// </summary>
