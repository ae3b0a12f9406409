/// <summary>
/// Commands of the older connect/ping/chat packets in PKMAKE_20101020. No file gives their numbers;
/// they sit below the IK codes (4000 and up) so that the two never meet.
/// </summary>
public class GlobalDefine
{
	public enum eCommand
	{
		C_CONNECTREQUEST = 1,
		C_DISCONNECTED,
		C_PING,
		C_CHATMESSAGE,
	}
}
