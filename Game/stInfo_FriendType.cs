/// <summary>
/// 친구 타입 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_FRIENDTYPE {
	/// <summary>
	/// Three separate flag bytes, each read and written on its own, so more than one can be nonzero
	/// at once.
	/// </summary>
	public int			nISPHONE;
	public int			nISFACEBOOK;
	public int			nISONGAME;
	public stINFO_FRIENDTYPE() {
		nISPHONE = 0;
		nISFACEBOOK = 0;
		nISONGAME = 0;
	}
	~stINFO_FRIENDTYPE() {
	}
	/// <summary>
	/// Order is phone, then the platform flag, then the in-game flag. get matches it.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nISPHONE = PKMAKER.get_Byte( bBuffer );	
		nISFACEBOOK = PKMAKER.get_Byte( bBuffer );	
		nISONGAME = PKMAKER.get_Byte( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Byte( bBuffer, nISPHONE );	
		PKMAKER.make_Byte( bBuffer, nISFACEBOOK );	
		PKMAKER.make_Byte( bBuffer, nISONGAME );	
	}

	public void clear() {
		nISPHONE = 0;
		nISFACEBOOK = 0;
		nISONGAME = 0;
	}
}
/// <summary>
/// 친구 타입 정보 구조체 End
/// </summary>
