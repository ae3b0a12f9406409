/// <summary>
/// 트랜젝션 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_TRANSACTION {
	public int			nTYPE;
	public string		szTRANSACTIONID;
	public stINFO_TRANSACTION() {
		nTYPE = 0;
		szTRANSACTIONID = string.Empty;
	}
	~stINFO_TRANSACTION() {
	}
	/// <summary>
	/// Reads the type byte, then the transaction ID string. get writes them in the same order.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nTYPE = PKMAKER.get_Byte( bBuffer );	
		szTRANSACTIONID = PKMAKER.get_String( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Byte( bBuffer, nTYPE );	
		PKMAKER.make_String( bBuffer, szTRANSACTIONID );	
	}

	/// <summary>
	/// Restores constructor defaults.
	/// </summary>
	public void clear() {
		nTYPE = 0;
		szTRANSACTIONID = string.Empty;
	}
}
/// <summary>
/// 트랜젝션 정보 구조체 End
/// </summary>
