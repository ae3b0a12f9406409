using UnityEngine;
using System;

/// <summary>
/// Values shared by every scene: who is logged in, the connection, the language and the game's
/// codes and texts, with the helpers the panels call on them.
/// </summary>
public class gPTBuffer
{
	public static int GAMECODE = 1;
	public static string thisVer = "1.0";
	public static string NATIONAL_CODE = "VN";
	public static string countryCode = string.Empty;
	public static string ConnectionTarget = "0";
	public static string FacebookAppId = string.Empty;
	public static string GameSceneName = "SCGame";
	public static float connectionTimeout = 30.0f;
	public static int MAX_USER = 4;

	public static LANGUAGE curLanguage = LANGUAGE.ENGLISH;
	public static stMYINFO stMyInfo;
	public static R_INFO_CONNECTREQ INFO_CONNECT = null;
	public static string szLoginID = string.Empty;
	public static string szLoginPW = string.Empty;
	public static long myCashMoney;
	public static bool bGetOncashFailed;
	public static bool bSmsChargeOpen;
	public static stGAMEHEARTINFO GameHeartInfo = new stGAMEHEARTINFO();
	static string szLastScene = string.Empty;

	public static string SMSmsg = string.Empty;
	public static string EMAILmsg = string.Empty;
	public static string FACEBOOKmsg = string.Empty;
	public static string SMS_for_Signup = string.Empty;

	public static void Initialize()
	{
		stMyInfo = new stMYINFO();
		INFO_CONNECT = null;
		szLoginID = szLoginPW = string.Empty;
		myCashMoney = 0;
		szLastScene = "SCLogin";
		curLanguage = LANGUAGE.ENGLISH;
		SMSmsg = EMAILmsg = FACEBOOKmsg = SMS_for_Signup = string.Empty;
	}

	/// <summary>The game code as the web server knows it, two digits.</summary>
	public static string GetGameCode()
	{
		return GAMECODE.ToString("00");
	}

	public static bool isPlatformAndroid()	{ return Application.platform == RuntimePlatform.Android; }
	public static bool isPlatformIOS()		{ return Application.platform == RuntimePlatform.IPhonePlayer; }
	public static bool isPlatformMobile()	{ return isPlatformAndroid() || isPlatformIOS(); }
	public static bool isPlatformWeb()		{ return Application.platform == RuntimePlatform.WindowsWebPlayer; }
	public static bool isPlatformFBWeb()	{ return false; }

	/// <summary>Drops the game-server link; what came over it stays for the next scene.</summary>
	public static void ResetConnection()
	{
		GameSocket.End();
	}

	/// <summary>Links again to the game server when the link was dropped; says so when it can't.</summary>
	public static bool Reconnect()
	{
		if (GameSocket.isActive || GameSocket.Connect(GameSocket.m_sServerIp, GameSocket.m_iServerPort)) return true;
		PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
		return false;
	}

	public static void GameExit()
	{
		GameSocket.End();
		Application.Quit();
	}

	public static void SceneLogin()
	{
		ResetConnection();
		szLastScene = "SCLogin";
		Application.LoadLevel("SCLogin");
	}

	/// <summary>The scene the current one was entered from; the login screen enters the home itself.</summary>
	public static string LastSceneName() { return szLastScene; }

	public static void SceneStore()		{ Scene("SCStore"); }
	public static void SceneFriends()	{ Scene("SCFriends"); }
	public static void SceneMyInfo()	{ Scene("SCMyInfo"); }
	public static void SceneNews()		{ Scene("SCNews"); }
	public static void SceneOption()	{ Scene("SCOption"); }
	public static void SceneOtherGames()	{ Scene("SCOtherGames"); }

	static void Scene(string name)
	{
		szLastScene = Application.loadedLevelName;
		Application.LoadLevel(name);
	}

	/// <summary>High and low halves of a 64-bit value, as the packets carry them.</summary>
	public static long __INT64(int nHi, int nLo)
	{
		return ((long)nHi << 32) | (uint)nLo;
	}

	/// <summary>Money as text: plain digits, or with thousands separators when bComma. The stake
	/// tables key on the plain form.</summary>
	public static string int_2_char(long nMoney, bool bComma, bool bUnit)
	{
		return bComma ? GetMoneyString(nMoney) : nMoney.ToString();
	}

	/// <summary>Asks to sit in a room by its number, with its password when it is closed.</summary>
	public static void req_JoinRoom(int nNo, string szPwd, bool bInvite)
	{
		S_INTOSESSIONROOM req = new S_INTOSESSIONROOM();
		req.nSESSIONINDEX = nNo;
		req.szPWD = szPwd ?? string.Empty;
		req.nALZZAINVITE = bInvite ? 1 : 0;
		req.send();
	}

	/// <summary>The card game's 24 levels on the 11 level marks: 1-2 is mark 1, ..., 23-24 mark 11 (as 22 is).</summary>
	public static int Convert24LvTo11Lv(int nLevel)
	{
		return Math.Min(11, Math.Max(1, (nLevel + 1) / 2));
	}

	/// <summary>Sends what a make-room dialog filled in: the stake and its entry limit as high
	/// and low halves, the password only for a closed room.</summary>
	public static void req_MakeRoom(stMAKEROOM pInfo)
	{
		long nMin = 0, nMax = 0;
		pInfo.csANTE.getLimit(pInfo.nMoney, ref nMin, ref nMax);

		S_GAMEROOMCREATE req = new S_GAMEROOMCREATE();
		req.szNAME		= stMyInfo.szName ?? stMyInfo.szId;
		req.szPWD		= pInfo.bOpen ? string.Empty : pInfo.szPrivateNo;
		req.nMAX		= pInfo.nMaxUser;
		req.nOPEN		= pInfo.bOpen ? 1 : 0;
		req.nRULE1		= pInfo.nRule1;
		req.nRULE2		= pInfo.nRule2;
		req.nRULE3		= pInfo.nRule3;
		req.nRULE4		= pInfo.nRule4;
		req.nRULE5		= pInfo.nRule5;
		req.nMINHMONEY	= (int)(nMin >> 32);
		req.nMINLMONEY	= (int)nMin;
		req.nHIPANMONEY	= (int)(pInfo.nMoney >> 32);
		req.nLOPANMONEY	= (int)pInfo.nMoney;
		req.nIPBLOCK	= pInfo.bIpblock ? 1 : 0;
		req.send();
	}

	/// <summary>Money with thousands separators: 1234567 gives "1,234,567".</summary>
	public static string GetMoneyString(long money)
	{
		return money.ToString("#,0");
	}

	/// <summary>Checks what a user typed: an ID or nickname of 4 to 12 letters or digits, a
	/// password of 4 to 12 characters, an e-mail with one '@', a phone or card number of digits.</summary>
	public static bool InfoCheck(INFOCHECK type, string text)
	{
		if (string.IsNullOrEmpty(text))
			return false;
		switch (type)
		{
		case INFOCHECK.ID:
		case INFOCHECK.NICKNAME:
			if (text.Length < 4 || text.Length > 12) return false;
			foreach (char c in text) if (!char.IsLetterOrDigit(c)) return false;
			return true;
		case INFOCHECK.PWD:
			return text.Length >= 4 && text.Length <= 12 && text.IndexOf(' ') < 0;
		case INFOCHECK.EMAIL:
			int at = text.IndexOf('@');
			return at > 0 && at == text.LastIndexOf('@') && text.IndexOf('.', at) > at + 1;
		default:
			foreach (char c in text) if (!char.IsDigit(c)) return false;
			return true;
		}
	}
}

/// <summary>Hearts: games the player may start, refilled one every iChargeResetTime seconds up
/// to the maximum; iChargeTime is what is left until the next.</summary>
public class stGAMEHEARTINFO
{
	public int iCurGameCount;
	public int iMaxGameCount;
	public int iChargeTime;
	public int iChargeResetTime = 600;

	/// <summary>The hearts as a server reply gives them: most, now, and seconds to the next.</summary>
	public void Set(int nMax, int nCur, int nChargeTime)
	{
		iMaxGameCount = nMax;
		iCurGameCount = nCur;
		iChargeTime = nChargeTime;
	}
}
