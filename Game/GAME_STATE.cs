/// <summary>
/// What a block request asks (S_INFO_BLOCKFRIEND.nBLOCKTYPE): add a block or lift one.
/// </summary>
public class GAME_STATE
{
	public const int BLOCKUSERADD = 0;
	public const int BLOCKUSERDEL = 1;
}
