using UnityEngine;
using System.Collections;

/// <summary>
/// Sign-up request (REQ_REGISTER). The reply's body is the result code, 0 when the account was
/// made. PANRegister polls the start and end flags.
/// </summary>
public class webJoin : MonoBehaviour
{
	public static webJoin Instance;

	public bool JoinStart;
	public bool JoinEnd;
	public int JoinOK;
	public int JoinResult;

	void Awake()
	{
		Instance = this;
	}

	public void Req_Join(string szId, string szPwd, string szEmail)
	{
		StartCoroutine(OnJoinCallback(szId, szPwd, szEmail));
	}

	IEnumerator OnJoinCallback(string szId, string szPwd, string szEmail)
	{
		JoinStart = true;
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_REGISTER) + "?userid={0}&pwd={1}&email={2}&gcode={3}", WWW.EscapeURL(szId), WWW.EscapeURL(szPwd), WWW.EscapeURL(szEmail), gPTBuffer.GetGameCode());
		WWW www = new WWW(url);
		yield return www;
		JoinOK = www.error == null && int.TryParse(LogicHelper.GetWebBody(www.text), out JoinResult) ? 1 : 0;
		JoinEnd = true;
	}
}
