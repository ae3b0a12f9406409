using UnityEngine;
using System.Collections;

/// <summary>
/// Password change request (REQ_CHANGE_PASS) for the logged-in user. The reply's body is the
/// result code, 0 when the password was changed. REC_DLG_CHANGEPWD polls the start and end flags.
/// </summary>
public class webPwd : MonoBehaviour
{
	public bool ChanPwdStart;
	public bool ChanPwdEnd;
	public int ChanPwdOK;
	public int ChanPwdResult;

	public void Req_ChangePwd(string szPwdNow, string szPwdNew)
	{
		StartCoroutine(OnChangePwdCallback(szPwdNow, szPwdNew));
	}

	IEnumerator OnChangePwdCallback(string szPwdNow, string szPwdNew)
	{
		ChanPwdStart = true;
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_CHANGE_PASS) + "?userid={0}&sid={1}&pwd={2}&newpwd={3}", WWW.EscapeURL(gPTBuffer.szLoginID), gPTBuffer.szLoginPW, WWW.EscapeURL(szPwdNow), WWW.EscapeURL(szPwdNew));
		WWW www = new WWW(url);
		yield return www;
		ChanPwdOK = www.error == null && int.TryParse(LogicHelper.GetWebBody(www.text), out ChanPwdResult) ? 1 : 0;
		ChanPwdEnd = true;
	}
}
