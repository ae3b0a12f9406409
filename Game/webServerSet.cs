/*
 * Fetches a server status page and turns it into shared state: a digit state code, a message, and
 * a list of service URLs that Get_Url hands out by WEBURL index. Get_ServerState starts the
 * coroutine, which sets serverSetStart at once and serverSetEnd when done; getStateOK tells
 * whether parsing worked. Update shows a quit message if no reply arrives within 30 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


// 서버를 세팅하는 클래스 
public class webServerSet : MonoBehaviour {
	
	public static webServerSet	Instance;
	public static List<string>	urlList = new List<string>();
	public bool					serverSetStart;
	public bool					serverSetEnd;
	public int					serverState = 1;
	public int					getStateOK;
	public string				serverMsg = string.Empty;
	
	
	
	public float timeout;
	public float pasttime;
	public static int runCount	= 0;
	
	
	
	void Awake()
	{
		Instance = this;
	}
	
	
	
	void Start ()
	{
		// runCount is static, so only the first instance to start sends the request.
		if (runCount == 0)
		{
			Get_ServerState(QA_ACK.YES);
		}
		runCount++;
	}
	
	
	
	/// <summary>
	/// A non-zero timeout only switches this watch on. The limit is a fixed 30 seconds of smoothed
	/// frame time, and both fields reset when the reply arrives.
	/// </summary>
	void Update ()
	{
		// 시간이 30초가 넘으면 끊어버림
		if (timeout != 0 && pasttime > 30)
		{
			PANLoading.Instance.EnableWindow(false);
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
	
	
	
	// 내가 원하는 URL을 가져오자
	public string Get_Url(WEBURL eUrl)
	{
		// Returns an empty string for an index the list lacks; for example, with 3 URLs, WEBURL
		// value 3 gives an empty string.
		if (urlList.Count < (int)eUrl+1)
		{
			return string.Empty;
		}
		else
		{
			return urlList[(int)eUrl];
		}
	}
	
	
	
	public void Get_ServerState(QA_ACK ack)
	{
		// 네트웍 연결이 끊어졌을 때
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			// With no network, the reconnect panel gets this method as its retry callback and no
			// request starts.
			PANEL_QAReconnect.Instance.EnableWindow(true, Get_ServerState);
			
			PANLoading.Instance.EnableWindow(false);
			return;
		}
		
		
		PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
		timeout = gPTBuffer.connectionTimeout;
		StartCoroutine(OnStateCallback());
	}
	
	
	
	public IEnumerator OnStateCallback()
	{
		serverSetStart = true;
		
		string url = string.Format("http://status.example/index.html?debug=" + gPTBuffer.ConnectionTarget);
		Debug.Log(url);
		
		WWW www = new WWW(url);
		yield return www;
		timeout		= 0.0f;
		pasttime	= 0.0f;
		
		if (www.error != null)
		{
			Debug.Log("OnStateCallback : www.error != null");
			Debug.Log(www.error);
			getStateOK = 0;
		}
		else
		{
			Debug.Log("OnStateCallback : www.OK");
			Debug.Log(www.text);
			
			string result = www.text;
			Debug.Log(result);
			
			// 특수문자 자르기
			string[] stringsplit1 = new string[] { "<body>", "</body>" , "<BODY>", "</BODY>"};
			string[] token1 = result.Split(stringsplit1, System.StringSplitOptions.RemoveEmptyEntries);
			// A page without body tags is all body.
			result = token1.Length > 1 ? token1[1] : string.Concat(token1);
			
			
			string szMsg1 = string.Empty;
			string szMsg2 = string.Empty;
			
			szMsg1 = result.Replace("\n", string.Empty);
			szMsg2 = szMsg1.Replace("\r", string.Empty);
			
			// 파이프 | 로 문자열 자르기
			string[] token = szMsg2.Split(new char[] { '|' });
			
			
			// A reply such as "1|msg|A|B" parses to state 1, message "msg" and URLs A and B. The
			// first field must be one digit (character code 48 to 57) and a message field must
			// follow; otherwise getStateOK is 0 and urlList keeps its old entries.
			int nCode = 100;
			if (token.Length != 0)
			{
				nCode = token[0].Length == 1 ? token[0][0] : 100;	// string hash codes are not the character code on every runtime			// 처음 바디는 숫자값임. 점검중, 정상중 0 , 1  그 이외 응답이 아님
			}
			
			
			if (nCode>=48 && nCode<=57)
			{		
				if (token.Length > 1)	//token[0] = "0"; 점검중						token[0] = "1"; 정상중
				{
					serverState = int.Parse(token[0]);
					serverMsg = token[1];
					
					urlList.Clear();
					for (int i=2; i<token.Length; i++)			// 라인으로 잘라왔으며, 문자별로 잘라줌
					{
						urlList.Add(token[i]);
					}
					getStateOK = 1;
				}
				else
				{
					Debug.Log("OnStateCallback : www.error");
					getStateOK = 0;
					Debug.Log("web error");
				}
			}
			else
			{
				Debug.Log("OnStateCallback : www.error");
				getStateOK = 0;
				Debug.Log("web error");
			}
		}
		serverSetEnd = true;		
	}
}
