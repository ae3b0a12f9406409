/// <summary>
/// Holds no state: the constructor ignores the given buffers, and clear does nothing.
/// </summary>
public class R_INFO_CONNECTED
{
	public R_INFO_CONNECTED(ByteBuffer[] bBuffer)
	{
	}
	
	~R_INFO_CONNECTED()
	{
	}
	
	public void clear()
	{
	}
}
