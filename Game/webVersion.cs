/*
 * Asks the server whether this client version must be replaced. Get_VersionCheck arms the timeout
 * and starts the coroutine. The coroutine sends the game code, a version string and a device code
 * to the URL supplied by webServerSet, then sets versionConfirm and getVersionOK before raising
 * versionEnd. webServerSet's URL list must be loaded first, or Get_Url yields an empty base.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/** @brief APK 버전을 체크하기위해 HTTP 통신. 
 */

public class webVersion : MonoBehaviour {

	public static webVersion Instance;
	public	bool					versionStart;
	public	bool					versionEnd;
	public	int						getVersionOK;
	
	public	string					versionConfirm = string.Empty;
	
	
	public float timeout;
	public float pasttime;
	
	
	void Awake ()
	{
		Instance = this;
	}
	
	
	
	/// <summary>
	/// Same fixed 30-second watch as the server-state request, but it leaves the loading panel
	/// alone.
	/// </summary>
	void Update ()
	{
		// 시간이 30초가 넘으면 끊어버림
		if (timeout != 0 && pasttime > 30)
		{
			PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
			PANMsgBox.Instance.MessageBox(string.Empty,LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			timeout = 0.0f;
			pasttime = 0.0f;
		}
		else if (timeout != 0 && pasttime < 30)
		{
			pasttime += Time.smoothDeltaTime;
		}
	}
	
	
	
	public void Get_VersionCheck()
	{
		timeout = gPTBuffer.connectionTimeout;
		StartCoroutine(OnVersionCallback());
	}

	string getDeviceCode()
	{
		string szCode = string.Empty;				/* x_device : (Android,IOS,Etc) */
		// The platform checks come first, so "FACEBOOK" is returned only when the platform is none
		// of the four listed.
		if (Application.platform == RuntimePlatform.Android)
			szCode = "ANDROID";
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
			szCode = "IOS";
		else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
			szCode = "WEB";
		else if(Application.platform == RuntimePlatform.WindowsPlayer)
			szCode = "PC";
		else if(gPTBuffer.isPlatformFBWeb() == true)
			szCode = "FACEBOOK";
		else
		{
			szCode = "ETC";
		}
		return szCode;
	}



	/* {gcode, gversion(클라이언트 버전), device(ANDROID,IOS,ETC)} => {Y(.apk 새로 다운 받아), N(실행시키라 함.)}
	 */
	public IEnumerator OnVersionCallback()
	{
		versionStart = true;
		
		// For game code G and thisVer V the string is "SG.V".
		string szVersion = "S" + gPTBuffer.GetGameCode() + "." + gPTBuffer.thisVer;		// gPTBuffer.GAMECODE Number Format 치환 !!!
		
		
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_CHECK_VERSION) + "?gcode={0}&gversion={1}&device={2}", gPTBuffer.GetGameCode(), szVersion, getDeviceCode());
		Debug.Log(url);
		WWW www = new WWW(url);
		yield return www;
		timeout = 0.0f;
		pasttime = 0.0f;

		if (www.error != null)
		{
			Debug.Log("OnVersionCallback : www.error != null");
			Debug.Log(www.error);
			getVersionOK = 0;
		}
		else
		{
			Debug.Log(www.text);
			
			string result = www.text;
			string szMsg1 = string.Empty;
			string szMsg2 = string.Empty;
			string szMsg3 = string.Empty;
			
			// Line breaks and tabs are removed before the split, so the body text is read without
			// them.
			szMsg1 = result.Replace("\n", string.Empty);
			szMsg2 = szMsg1.Replace("\r", string.Empty);
			szMsg3 = szMsg2.Replace("\t", string.Empty);
			// 특수문자 자르기
			string[] stringsplit1 = new string[] { "<body>", "</body>" , "<BODY>", "</BODY>"};
			string[] token = szMsg3.Split(stringsplit1, System.StringSplitOptions.RemoveEmptyEntries);
			
			if (token.Length > 1)	
			{
				string szMsg = token[1].Trim();
				versionConfirm = szMsg;
				Debug.Log(szMsg);
				// getVersionOK is 1 only when the trimmed body is exactly "Y" or "N"; any other
				// text leaves it 0 but is still stored in versionConfirm.
				if (versionConfirm.Equals("Y") || versionConfirm.Equals("N"))
					getVersionOK = 1;
				else
					getVersionOK = 0;
			}
			else
			{
				getVersionOK = 0;
				Debug.Log("web error");
			}
		}
		versionEnd = true;
	}
}
