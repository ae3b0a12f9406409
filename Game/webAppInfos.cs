using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One of the maker's apps: its game code, store address and icon.
/// </summary>
public class APP_STATE
{
	public string szGameCode = string.Empty;
	public string szName = string.Empty;
	public string szAndroidUrl = string.Empty;
	public string szIconUrl = string.Empty;
	public Texture tIcon;
}

/// <summary>
/// Fetches the list of the maker's apps (REQ_APP_INFOS): one app a '|' piece, its fields
/// "code,name,store url,icon url". Icons are fetched after the list and announced one by one.
/// </summary>
public class webAppInfos : MonoBehaviour
{
	public static webAppInfos Instance;
	public static List<APP_STATE> appList = new List<APP_STATE>();

	public delegate void OnDownloadedAppIconImage(APP_STATE info);
	public OnDownloadedAppIconImage onDownloadedAppIconImageHandler;

	public bool bStart;
	public bool bEnd;
	public int getOK;

	void Awake()
	{
		Instance = this;
	}

	public void Get_AppInfosCheck()
	{
		StartCoroutine(OnAppInfosCallback());
	}

	IEnumerator OnAppInfosCallback()
	{
		bStart = true;
		WWW www = new WWW(webServerSet.Instance.Get_Url(WEBURL.REQ_APP_INFOS) + "?gcode=" + gPTBuffer.GetGameCode());
		yield return www;

		getOK = 0;
		if (www.error == null)
		{
			appList.Clear();
			foreach (string app in LogicHelper.GetWebBody(www.text).Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				string[] field = app.Split(',');
				if (field.Length < 4)
					continue;
				APP_STATE aState = new APP_STATE();
				aState.szGameCode = field[0].Trim();
				aState.szName = field[1].Trim();
				aState.szAndroidUrl = field[2].Trim();
				aState.szIconUrl = field[3].Trim();
				appList.Add(aState);
			}
			getOK = 1;
		}
		bEnd = true;

		foreach (APP_STATE aState in appList.ToArray())
		{
			if (aState.szIconUrl.Length == 0)
				continue;
			WWW icon = new WWW(aState.szIconUrl);
			yield return icon;
			if (icon.error != null)
				continue;
			aState.tIcon = icon.texture;
			if (onDownloadedAppIconImageHandler != null)
				onDownloadedAppIconImageHandler(aState);
		}
	}
}
