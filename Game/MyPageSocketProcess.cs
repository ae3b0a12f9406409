using UnityEngine;

/// <summary>
/// The socket side of the scenes that hold no link of their own: news, option and other games.
/// They ask for my page on the way to my info and hand their other replies to OnPacket.
/// </summary>
public class MyPageSocketProcess<T> : MonoBehaviour where T : MyPageSocketProcess<T>
{
	public static T Instance;

	int[] iData = new int[2];
	ByteBuffer[] bBuffer = new ByteBuffer[] { new ByteBuffer() };

	protected void Awake()
	{
		Instance = (T)this;
	}

	protected void Update()
	{
		while (GameSocket.GetPacket(iData, bBuffer))
			if ((IK)iData[0] == IK.R_INFO_MYPAGEREQ) MyInfoSocketProcess.OnMyPage(bBuffer);
			else OnPacket((IK)iData[0], bBuffer);
	}

	/// <summary>The scene's own replies.</summary>
	protected virtual void OnPacket(IK k, ByteBuffer[] bBuffer) { }

	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.MyPageReq();
	}
}
