using UnityEngine;
using System.Collections;

/** @brief 접속 IP 의 국가 코드를 웹에서 받는다. 받으면 gPTBuffer.countryCode 에 두고 대상에게 알린다.
 */
public class webContryCode : MonoBehaviour
{
	public static webContryCode Instance;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Asks the web for the country of the IP; then sends szOK (or szFail) to target.</summary>
	public void Get_ContryCode(GameObject target, string szOK, string szFail, string szIp, bool bLoading)
	{
		if (bLoading) PANLoading.Instance.EnableShow(LOADING_TYPE.ONLY_CIRCLE, true);
		StartCoroutine(ContryCodeCallback(target, szOK, szFail, szIp, bLoading));
	}

	IEnumerator ContryCodeCallback(GameObject target, string szOK, string szFail, string szIp, bool bLoading)
	{
		WWW www = new WWW(webServerSet.Instance.Get_Url(WEBURL.REQ_GET_CONTRYCODE) + "?ip=" + WWW.EscapeURL(szIp ?? string.Empty));
		yield return www;

		if (bLoading) PANLoading.Instance.EnableWindow(false);
		string szCode = www.error == null ? LogicHelper.GetWebBody(www.text) : string.Empty;
		if (szCode.Length == 2) gPTBuffer.countryCode = szCode;
		target.SendMessage(szCode.Length == 2 ? szOK : szFail, SendMessageOptions.DontRequireReceiver);
	}
}
