using UnityEngine;
using System.Collections;

/// <summary>
/// Fetches the text that an SMS sign-up sends (REQ_SMS_SIGNUP) into gPTBuffer.SMS_for_Signup.
/// </summary>
public class webSMSSignup : MonoBehaviour
{
	public static webSMSSignup Instance;

	void Awake()
	{
		Instance = this;
	}

	public void Get_SMSMessage()
	{
		StartCoroutine(OnSMSCallback());
	}

	IEnumerator OnSMSCallback()
	{
		WWW www = new WWW(webServerSet.Instance.Get_Url(WEBURL.REQ_SMS_SIGNUP) + "?gcode=" + gPTBuffer.GetGameCode());
		yield return www;
		if (www.error == null)
			gPTBuffer.SMS_for_Signup = LogicHelper.GetWebBody(www.text);
	}
}
