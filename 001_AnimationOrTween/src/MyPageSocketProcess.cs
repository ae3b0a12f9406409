using UnityEngine;

/// <summary>
/// The socket side of the scenes that ask the server nothing but my page on the way to my info:
/// news, option and other games.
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
	}

	public void PP_MyPageReq()
	{
		MyInfoSocketProcess.MyPageReq();
	}
}

public class NewsSocketProcess : MyPageSocketProcess<NewsSocketProcess> { }
public class OptionSocketProcess : MyPageSocketProcess<OptionSocketProcess> { }
public class OtherGamesSocketProcess : MyPageSocketProcess<OtherGamesSocketProcess> { }
