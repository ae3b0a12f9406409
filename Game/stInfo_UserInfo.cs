/// <summary>
/// 유저정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_USERINFO {
	public stINFO_PROFILEINFO		stPROFILE;
	public stINFO_USERRECORD		stRECORD;
	public stINFO_CONNECTINFO		stCONNECTINFO;
	public int						nISFRIEND;
	/// <summary>
	/// Allocates the three nested records once. set, get and clear call into them and never replace
	/// them, so they are not null after construction.
	/// </summary>
	public stINFO_USERINFO() {
		stPROFILE = new stINFO_PROFILEINFO();
		stRECORD = new stINFO_USERRECORD();
		stCONNECTINFO = new stINFO_CONNECTINFO();
		nISFRIEND = 0;
	}
	~stINFO_USERINFO() {
	}
	/// <summary>
	/// Order matters: profile, then record, then connect info, then the friend flag byte. get
	/// writes the same sequence.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {
		stPROFILE.set( bBuffer );
		stRECORD.set( bBuffer );
		stCONNECTINFO.set( bBuffer );
		nISFRIEND = PKMAKER.get_Byte( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {
		stPROFILE.get( bBuffer );
		stRECORD.get( bBuffer );
		stCONNECTINFO.get( bBuffer );
		PKMAKER.make_Byte( bBuffer, nISFRIEND );	
	}

	public void clear() {
		stPROFILE.clear();
		stRECORD.clear();
		stCONNECTINFO.clear();
		nISFRIEND = 0;
	}
}
/// <summary>
/// 유저정보 구조체 End
/// </summary>
