/// <summary>
/// Holds one notice summary of counters, timers, the user IP, the account type and an SMS flag, and
/// moves it to and from packet buffers. set reads the fields from a buffer array and get writes
/// them to a buffer, both through PKMAKER in one fixed sequence. Most fields use Long, the IP uses
/// String, and the account type and SMS flag use Byte. Both methods must keep the same order and
/// widths, or every later field would be read from the wrong position. clear restores the
/// constructor's defaults so one instance can be reused.
/// </summary>
public class stINFO_NOTICEINFO 
{
	public int nMAXGAMECNT	;
	public int nCURGAMECNT	;
	public int nCHARGETIME	;
	public int nRESETTIME	;
	public int nNEWMSGCNT	;
	public int nNEWNOTICE	;
	public string szUSERIP	;
	public int nACCOUNTTYPE	;
	public int nCHARGEDELAYTIME;
	public int nGIFTDELAYTIME;
	public int nSMSOPEN ;

	public stINFO_NOTICEINFO() 
	{
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
		nRESETTIME = 0;
		nNEWMSGCNT = 0;
		nNEWNOTICE = 0;
		szUSERIP = string.Empty;
		nACCOUNTTYPE = 0;
		nCHARGEDELAYTIME = 0;
		nGIFTDELAYTIME = 0;
		nSMSOPEN = 0;
	}
	~stINFO_NOTICEINFO() { }

	public void set(ByteBuffer[] bBuffer)
	{
		nMAXGAMECNT = PKMAKER.get_Long(bBuffer);
		nCURGAMECNT = PKMAKER.get_Long(bBuffer);
		nCHARGETIME = PKMAKER.get_Long(bBuffer);
		nRESETTIME = PKMAKER.get_Long(bBuffer);
		nNEWMSGCNT = PKMAKER.get_Long(bBuffer);
		nNEWNOTICE = PKMAKER.get_Long(bBuffer);
		szUSERIP = PKMAKER.get_String(bBuffer);
		nACCOUNTTYPE = PKMAKER.get_Byte(bBuffer);
		nCHARGEDELAYTIME = PKMAKER.get_Long(bBuffer);
		nGIFTDELAYTIME = PKMAKER.get_Long(bBuffer);
		nSMSOPEN = PKMAKER.get_Byte(bBuffer);
	}

	public void get(ByteBuffer bBuffer)
	{
		PKMAKER.make_Long(bBuffer, nMAXGAMECNT);
		PKMAKER.make_Long(bBuffer, nCURGAMECNT);
		PKMAKER.make_Long(bBuffer, nCHARGETIME);
		PKMAKER.make_Long(bBuffer, nRESETTIME);
		PKMAKER.make_Long(bBuffer, nNEWMSGCNT);
		PKMAKER.make_Long(bBuffer, nNEWNOTICE);
		PKMAKER.make_String(bBuffer, szUSERIP);
		PKMAKER.make_Byte(bBuffer, nACCOUNTTYPE);
		PKMAKER.make_Long(bBuffer, nCHARGEDELAYTIME);
		PKMAKER.make_Long(bBuffer, nGIFTDELAYTIME);
		PKMAKER.make_Byte(bBuffer, nSMSOPEN);
	}

	public void clear()
	{
		nMAXGAMECNT = 0;
		nCURGAMECNT = 0;
		nCHARGETIME = 0;
		nRESETTIME = 0;
		nNEWMSGCNT = 0;
		nNEWNOTICE = 0;
		szUSERIP = string.Empty;
		nACCOUNTTYPE = 0;
		nCHARGEDELAYTIME = 0;
		nGIFTDELAYTIME = 0;
		nSMSOPEN = 0;
	}
}
