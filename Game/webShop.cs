using UnityEngine;
using System.Collections;

/** @brief 상점에서 사용하는 HTTP 통신. 
 */


public class webShop : MonoBehaviour {
	
	public static webShop Instance;
	public	string			sessionID;
	public	string			userID;
	
	
	// 온캐쉬 GET
	public	bool			oncashStart;
	public	bool			oncashEnd;
	
	public	int				getOnCashOK;
	public	long			OnCash;
	
	
	// 물품 구매
	public	bool			buygoldStart;
	public	bool			buygoldEnd;
	
	public	int				buyOK;
	public	int				buyResult = -1;
	
	
	
	void Awake ()
	{
		Instance = this;
	}

#region	OnCashCallback
	
	public void Get_OnCash()
	{
		getOnCashOK = 0;
		StopCoroutine("OnCashCallback");
		StartCoroutine("OnCashCallback");
	}
	
	
	
	public IEnumerator OnCashCallback()
	{
		oncashStart = true;
		
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_USER_ONCASH)+"?userid={0}&sid={1}", WWW.EscapeURL(userID), sessionID);
		Debug.Log(url);
		WWW www = new WWW(url);
		yield return www;
	
		if (www.error != null)
		{
			Debug.Log("OnCashCallback : www.error != null");
			Debug.Log(www.error);
			getOnCashOK = 0;
		}
		else
		{
			Debug.Log("OnCashCallback : www.OK");
			Debug.Log(www.text);
			
			string result = www.text;
			Debug.Log(result);
			
			// 특수문자 자르기
			string[] stringsplit1 = new string[] { "<body>", "</body>" };
			string[] token = result.Split(stringsplit1, System.StringSplitOptions.RemoveEmptyEntries);
			
			if (token.Length > 2)	
			{
				string szMsg = token[1].Trim();
				Debug.Log(szMsg);
				
				int nCode = szMsg[0];			// 처음 바디는 숫자값임. 점검중, 정상중 0 , 1 그 이외 응답이 아님
				if (nCode >= 48 && nCode <= 57)
				{
					float fTemp = float.Parse(szMsg);
					OnCash = (int)fTemp;
					getOnCashOK = 1;
				}
				else
				{
					getOnCashOK = 0;
				}
			}
			else
			{
				Debug.Log("OnCashCallback : www.error");
				getOnCashOK = 0;
				Debug.Log("web error");
			}
		}
		oncashEnd = true;
	}

#endregion

	// DB -> API 연동 
#region	Buy_GoldItem
	
	/* 기존에 Cookie 값을 사용해서 로그인(자동로그인) 처리함. cookie를 URL 에 될 수 있으면 포함시키지 말라... 
		cookie 의 Domain 을 맞춰주어야하기 때문에 ...
		그래서 로그인시 받는 PW는 서버에서 SHA1 처리를 하지 않은 로우 스트링 형태고 HTTPPrefs에 저장되서 있기 때문에. 잘못된 방법일 수 도 있지만 
		걍 저장된값 활용함... */
	public void Buy_Gold(string buy_cord)
	{
		// 네트웍 연결이 끊어졌을 때
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			PANMsgBox.Instance.MessageBox(string.Empty,LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
			PANLoading.Instance.EnableWindow(false);
			return;
		}
		string gcord = gPTBuffer.GetGameCode();
		StartCoroutine(BuyGoldCallback(gcord, buy_cord));
	}
	
	
	
	public IEnumerator BuyGoldCallback(string gcord, string buy_cord)
	{
		buygoldStart = true;
		
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_GOLDITEM_BUY)+"?gamecode={0}&userid={1}&sid={2}&p_bi={3}", gcord, WWW.EscapeURL(gPTBuffer.szLoginID), gPTBuffer.szLoginPW, buy_cord);
		Debug.Log(webServerSet.Instance.Get_Url(WEBURL.REQ_GOLDITEM_BUY));
		WWW www = new WWW(url);
		yield return www;
		
		if (www.error != null)
		{
			Debug.Log(www.error);
			buyOK = 0;
		}
		else
		{
			Debug.Log(www.text);
			
			string result = www.text;
			Debug.Log(result);
			
			// 특수문자 자르기
			string[] stringsplit1 = new string[] { "<body>", "</body>" , "<BODY>", "</BODY>"};
			string[] token = result.Split(stringsplit1, System.StringSplitOptions.RemoveEmptyEntries);
			
			if (token.Length > 2)	
			{
				string szMsg = token[1].Trim();
				int nCode = szMsg[0];			// 처음 바디는 숫자값임. 점검중, 정상중 0 , 1 그 이외 응답이 아님
				if (nCode >= 48 && nCode <= 57)
				{
					buyResult = int.Parse(szMsg);
					Debug.Log(szMsg);
					buyOK = 1;
				}
				else
				{
					buyOK = 0;
				}
			}
			else
			{
				buyOK = 0;
				Debug.Log("web error");
			}
		}
		buygoldEnd = true;
	}

#endregion
}
