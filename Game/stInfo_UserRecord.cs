/// <summary>
/// 유저 게임전적 정보 구조체 Begin .net to cs
/// </summary>
public class stINFO_USERRECORD {
	public int			nGAMECNT;
	/// <summary>
	/// The best and current scores are each kept as an H/L pair of ints, read and written as two
	/// Longs in H-then-L order.
	/// </summary>
	public int			nBESTSCORE_H;
	public int			nBESTSCORE_L;
	public int			nCURSCORE_H;
	public int			nCURSCORE_L;
	public stINFO_USERRECORD() {
		nGAMECNT = 0;
		nBESTSCORE_H = 0;
		nBESTSCORE_L = 0;
		nCURSCORE_H = 0;
		nCURSCORE_L = 0;
	}
	~stINFO_USERRECORD() {
	}
	/// <summary>
	/// All five fields are Longs cast to int. stINFO_USERINFO reads this block right after the
	/// profile, so its order here must match get.
	/// </summary>
	public void set( ByteBuffer[] bBuffer ) {	
		nGAMECNT = PKMAKER.get_Long( bBuffer );	
		nBESTSCORE_H = PKMAKER.get_Long( bBuffer );	
		nBESTSCORE_L = PKMAKER.get_Long( bBuffer );	
		nCURSCORE_H = PKMAKER.get_Long( bBuffer );	
		nCURSCORE_L = PKMAKER.get_Long( bBuffer );	
	}
	public void get( ByteBuffer bBuffer ) {	
		PKMAKER.make_Long( bBuffer, nGAMECNT );	
		PKMAKER.make_Long( bBuffer, nBESTSCORE_H );	
		PKMAKER.make_Long( bBuffer, nBESTSCORE_L );	
		PKMAKER.make_Long( bBuffer, nCURSCORE_H );	
		PKMAKER.make_Long( bBuffer, nCURSCORE_L );	
	}

	/// <summary>
	/// Zeroes all counters in place for reuse by the owning record.
	/// </summary>
	public void clear() {
		nGAMECNT = 0;
		nBESTSCORE_H = 0;
		nBESTSCORE_L = 0;
		nCURSCORE_H = 0;
		nCURSCORE_L = 0;
	}
}
/// <summary>
/// 유저 게임전적 정보 구조체 End
/// </summary>
