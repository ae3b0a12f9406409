/// <summary>
/// Holds no state: the constructor ignores the given buffers, and clear does nothing.
/// </summary>
public class R_INFO_CONNECTEDEND
{
	public R_INFO_CONNECTEDEND(ByteBuffer[] bBuffer)
	{
	}
	
	~R_INFO_CONNECTEDEND()
	{
	}
	
	public void clear()
	{
	}
}
