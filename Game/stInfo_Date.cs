/// <summary>
/// 일자 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_DATE {
	public int			nYEAR;
	public int			nMONTH;
	public int			nDAY;
	public int			nHOUR;
	public int			nMIN;
	public int			nSEC;
	public stINFO_DATE() {
		nYEAR = 0;
		nMONTH = 0;
		nDAY = 0;
		nHOUR = 0;
		nMIN = 0;
		nSEC = 0;
	}
	~stINFO_DATE() {
	}
	/// <summary>
	/// The six parts are each read with get_Byte, in year, month, day, hour, minute, second order.
	/// get must keep this order and this helper.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nYEAR = PKMAKER.get_Byte( bBuffer );	
		nMONTH = PKMAKER.get_Byte( bBuffer );	
		nDAY = PKMAKER.get_Byte( bBuffer );	
		nHOUR = PKMAKER.get_Byte( bBuffer );	
		nMIN = PKMAKER.get_Byte( bBuffer );	
		nSEC = PKMAKER.get_Byte( bBuffer );	
	}
	/// <summary>
	/// Writes the parts in the order set reads them. All six, the year included, go through the
	/// same Byte helper.
	/// </summary>
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Byte( bBuffer, nYEAR );	
		PKMAKER.make_Byte( bBuffer, nMONTH );	
		PKMAKER.make_Byte( bBuffer, nDAY );	
		PKMAKER.make_Byte( bBuffer, nHOUR );	
		PKMAKER.make_Byte( bBuffer, nMIN );	
		PKMAKER.make_Byte( bBuffer, nSEC );	
	}

	/// <summary>
	/// Zeroes every part, matching the constructor.
	/// </summary>
	public void clear() {
		nYEAR = 0;
		nMONTH = 0;
		nDAY = 0;
		nHOUR = 0;
		nMIN = 0;
		nSEC = 0;
	}
}
/// <summary>
/// 일자 정보 구조체 End
/// </summary>
