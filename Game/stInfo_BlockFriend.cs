/// <summary>
/// 차단친구 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_BLOCKFRIEND {
	public stINFO_LISTPROFILE		stPROFILE;
	public stINFO_FRIENDTYPE		stFRIENDTYPE;
	public int						nHIDX;
	public int						nLIDX;
	/// <summary>
	/// Allocates the nested profile and type once. Later calls reuse them.
	/// </summary>
	public stINFO_BLOCKFRIEND() {
		stPROFILE = new stINFO_LISTPROFILE();
		stFRIENDTYPE = new stINFO_FRIENDTYPE();
		nHIDX = 0;
		nLIDX = 0;
	}
	~stINFO_BLOCKFRIEND() {
	}
	/// <summary>
	/// Reads the profile, then the friend type flags, then the H and L index Longs cast to int. get
	/// writes the same order.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {
		stPROFILE.set( bBuffer );
		stFRIENDTYPE.set( bBuffer );
		nHIDX = PKMAKER.get_Long( bBuffer );	
		nLIDX = PKMAKER.get_Long( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {
		stPROFILE.get( bBuffer );
		stFRIENDTYPE.get( bBuffer );
		PKMAKER.make_Long( bBuffer, nHIDX );	
		PKMAKER.make_Long( bBuffer, nLIDX );	
	}

	public void clear() {
		stPROFILE.clear();
		stFRIENDTYPE.clear();
		nHIDX = 0;
		nLIDX = 0;
	}
}
/// <summary>
/// 차단친구 정보 구조체 End
/// </summary>
