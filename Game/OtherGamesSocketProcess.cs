using UnityEngine;

/// <summary>
/// The other-games scene: the maker's apps of the app list (webAppInfos), an icon each as it
/// arrives; a tap opens the app's store page.
/// </summary>
public class OtherGamesSocketProcess : MyPageSocketProcess<OtherGamesSocketProcess>
{
	public UIGrid ugApps;														/*!< 게임 목록 */
	public GameObject pfAPP;

	void Start()
	{
		for (int i = 0; i < webAppInfos.appList.Count; i++)
		{
			APP_STATE app = webAppInfos.appList[i];
			GameObject obj = NGUITools.AddChild(ugApps.gameObject, pfAPP);
			obj.name = "ITEM_APP" + app.szGameCode;
			APPInfoIcon icon = obj.GetComponent<APPInfoIcon>();
			icon.gameCode = app.szGameCode;
			icon.iconURL = app.szIconUrl;
			icon.marketURL = app.szAndroidUrl;
			icon.ulMsg.text = app.szName;
			UIButtonMessage ubMsg = obj.AddComponent<UIButtonMessage>();
			ubMsg.target = gameObject;
			ubMsg.functionName = "OnAPPSELECT";
		}
		ugApps.Reposition();
		// Icons already fetched go on after the rows' own Start, which hides the icon until one comes.
		AniTickMgr.Instance.UTIL_TimeCallBack(gameObject, "ShowIcons", 0, 0.001f);
	}

	void ShowIcons(int id)
	{
		webAppInfos.appList.ForEach(ShowIcon);
	}

	void OnEnable()
	{
		webAppInfos.Instance.onDownloadedAppIconImageHandler += ShowIcon;
	}

	void OnDisable()
	{
		webAppInfos.Instance.onDownloadedAppIconImageHandler -= ShowIcon;
	}

	void ShowIcon(APP_STATE app)
	{
		if (app.tIcon == null) return;
		foreach (APPInfoIcon icon in ugApps.GetComponentsInChildren<APPInfoIcon>())
		{
			if (icon.gameCode != app.szGameCode) continue;
			icon.utAppIcon.material.mainTexture = app.tIcon;
			icon.utAppIcon.enabled = true;
		}
	}

	void OnAPPSELECT(GameObject obj)
	{
		JavaCallTest.Instance.JavaOpenWeb(obj.GetComponent<APPInfoIcon>().marketURL);
	}
}
