using UnityEngine;
using System.Collections;

/// <summary>
/// Checks a portal ID and password with the login request (REQ_LOGIN) without joining the game
/// server. The result code is 1 when they are right, 2 when not, 3 when the server can't be
/// reached; 0 means no result waiting.
/// </summary>
public class webCydazoCheckIn : MonoBehaviour
{
	public static webCydazoCheckIn Instance;

	int resultCode = 0;
	string szNickName = string.Empty;

	void Awake()
	{
		Instance = this;
	}

	public int GetResultCode()				{ return resultCode; }
	public void SetResultCode(int code)		{ resultCode = code; }
	public string GetCydazoNickName()		{ return szNickName; }

	public void Login(string szId, string szPwd)
	{
		StartCoroutine(OnLoginCallback(szId, szPwd));
	}

	IEnumerator OnLoginCallback(string szId, string szPwd)
	{
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_LOGIN) + "?userid={0}&pwd={1}&gcode={2}", WWW.EscapeURL(szId), WWW.EscapeURL(szPwd), gPTBuffer.GetGameCode());
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			resultCode = 3;
			yield break;
		}
		string[] token = LogicHelper.GetWebBody(www.text).Split('|');
		if (token[0] == "0" && token.Length > 4)
		{
			szNickName = token[4];
			resultCode = 1;
		}
		else
			resultCode = 2;
	}
}
