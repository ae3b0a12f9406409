// The program's start: does Unity's part. It builds the objects each scene holds, runs their
// Awake and Start and then frames, and takes the user's actions from the console:
//   click <object> <message>      send a button's message by name, as UIButtonMessage does
//   type <object>/<input> <text>  type into a UIInput (Enter is not pressed)
//   submit <object>/<input> <text> type and press Enter
//   pick <object>/<popup> <item>  choose an item of a popup list
//   touch <x> <y>                 tap the screen there: the shown button under it gets OnClick
//   show <object>                 draw the shown sprites under the object, a line a row
//   load <scene>                  open a scene, as the editor plays the scene it has open
//   wait <seconds>                let frames run
//   key escape                    the back key
//   quit
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	/// <summary>The objects of each scene, each holding the component of its name.</summary>
	public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
	{
		["SCLogin"] = new[] { typeof(SystemSetEnviroment), typeof(AniTickMgr), typeof(SoundBGM), typeof(SOUND),
			typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_NetReconnector), typeof(PANEL_QAReconnect),
			typeof(PANEL_ScrollMessage), typeof(PANEL_DebugLog), typeof(PANEL_CutTimeInfo), typeof(PANLogin),
			typeof(PANRegister), typeof(webJoin),
			typeof(webServerSet), typeof(webAppInfos), typeof(webSMSSignup), typeof(webVersion), typeof(webInviteMsg),
			typeof(ServerSetProcess) },
		["SCMainHome"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_NetReconnector),
			typeof(PANEL_ScrollMessage), typeof(REC_DLG_MAKEROOM), typeof(REC_DLG_MAKEROOM_JANG), typeof(REC_DLG_MAKEROOM_PHOM),
			typeof(REC_DLG_MAKEROOM_VELLALIN), typeof(MainHomeSocketProcess), typeof(webShop), typeof(webContryCode), typeof(PANEL_LayerTop), typeof(PANEL_LayerBottom), typeof(MainHomeSelectItem),
			typeof(AvtDownloader), typeof(PANInviteMsg) },
		["SCStore"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(webShop), typeof(webContryCode),
			typeof(PANEL_LayerTop), typeof(StoreInterface), typeof(StorePPCardSMS), typeof(PANEL_PPCard), typeof(PANEL_SmsPop),
			typeof(PANConfirm), typeof(PANEL_BuyProgress), typeof(StoreAppleIAP), typeof(StoreSocketProcess), typeof(PANEL_LayerBottom) },
		["SCFriends"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_NetReconnector), typeof(AvtDownloader),
			typeof(webShop), typeof(webContryCode), typeof(PANEL_LayerTop), typeof(PANEL_LayerBottom), typeof(FriendsCatalogOfFriends),
			typeof(FriendsCatalogOfBlock), typeof(PANEL_FindFriend), typeof(PANEL_MessageView), typeof(PANEL_MessageReply), typeof(PANEL_QA_PHOTO),
			typeof(FriendsSocketProcess) },
		["SCMyInfo"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_NetReconnector), typeof(PANEL_ScrollMessage),
			typeof(AvtDownloader), typeof(webServerSet), typeof(webShop), typeof(webContryCode), typeof(PANEL_LayerTop), typeof(PANEL_LayerBottom),
			typeof(REC_DLG_CHANGEPWD), typeof(PANEL_CydazoCheck), typeof(PANEL_PhoneConfirm), typeof(PANEL_Linkage), typeof(PhoneAddressManager), typeof(MyInfoInterface),
			typeof(MyInfoSocketProcess) },
		["SCNews"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_LayerBottom), typeof(NewsSocketProcess) },
		["SCOption"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_LayerBottom), typeof(PhoneAddressManager), typeof(RecommendCatalog), typeof(OptionSocketProcess) },
		["SCOtherGames"] = new[] { typeof(AniTickMgr), typeof(PANLoading), typeof(PANMsgBox), typeof(PANEL_LayerBottom), typeof(OtherGamesSocketProcess) },
		["SCGame"] = new[] { typeof(AniTickMgr), typeof(PANMsgBox), typeof(GameSound), typeof(GamePlayMgr) },
	};

	/// <summary>What a scene links beyond its objects' own children: prefabs, message targets and
	/// the popups' first choice.</summary>
	static void LinkScene(string name)
	{
		if (name == "SCGame")
			foreach (string layer in new[] { "BLOCK", "ITEM", "EFFECT" })
				GamePlayMgr.GetInstance().transform.Find("PANEL_BOARD/OBJ_BLOCK/" + layer);
		if (name == "SCStore") { PANEL_PPCard.Instance.upKind.items.AddRange(new[] { "Viettel", "Mobifone", "Vinaphone" }); PANEL_PPCard.Instance.upKind.selection = "Viettel"; }
		if (name == "SCFriends")
		{
			FriendsCatalogOfFriends.Instance.pfITEM = (GameObject)Resources.Load("Prefab/ITEM_FRIEND");
			FriendsCatalogOfBlock.Instance.pfITEM = (GameObject)Resources.Load("Prefab/ITEM_BLOCK");
			PANEL_FindFriend.Instance.pfITEM = (GameObject)Resources.Load("Prefab/ITEM_FINDFRIEND");
		}
		if (name == "SCMyInfo") REC_DLG_CHANGEPWD.Instance._webPwd = REC_DLG_CHANGEPWD.Instance.gameObject.AddComponent<webPwd>();
		if (name == "SCOtherGames") OtherGamesSocketProcess.Instance.pfAPP = (GameObject)Resources.Load("Prefab/ITEM_APP");
		if (name != "SCMainHome") return;
		MainHomeSocketProcess.Instance.pfRANKING = (GameObject)Resources.Load("Prefab/ITEM_RANKING");
		REC_DLG_MAKEROOM.Instance.pfITEM = (GameObject)Resources.Load("Prefab/ITEM_ANTI");
		REC_DLG_MAKEROOM_JANG.Instance._ojMakeRoom = REC_DLG_MAKEROOM_JANG.Instance.gameObject;
		REC_DLG_MAKEROOM_JANG.Instance._scAntiGrid = AnteList(REC_DLG_MAKEROOM_JANG.Instance);
		REC_DLG_MAKEROOM_PHOM.Instance._scAntiGrid = AnteList(REC_DLG_MAKEROOM_PHOM.Instance);
		REC_DLG_MAKEROOM_VELLALIN.Instance._scAntiGrid = AnteList(REC_DLG_MAKEROOM_VELLALIN.Instance);
		foreach (UIPopupList popup in new[] { REC_DLG_MAKEROOM.Instance._scFilterUsers, REC_DLG_MAKEROOM_PHOM.Instance._scFilterUsers, REC_DLG_MAKEROOM_VELLALIN.Instance._scFilterUsers })
		{
			popup.items.AddRange(new[] { "2", "3", "4" });
			popup.selection = "4";
		}
	}

	static UIGrid AnteList(MonoBehaviour dialog) { return dialog.transform.Find("PANEL_ANTILIST/Grid").gameObject.GetComponent<UIGrid>(); }

	static readonly List<GameObject> sceneObjects = new List<GameObject>();

	/// <summary>Replaces the scene's objects with those of the named scene.</summary>
	public static void LoadScene(string name)
	{
		foreach (GameObject go in sceneObjects) UnityEngine.Object.DestroyImmediate(go);
		sceneObjects.Clear();
		Type[] types;
		if (!Scenes.TryGetValue(name, out types)) return;
		foreach (Type t in types)
		{
			GameObject go = new GameObject(t.Name);
			sceneObjects.Add(go);
			go.AddComponent(t);
		}
		LinkScene(name);
	}

	public static void Main(string[] args)
	{
		Application.sceneLoader = LoadScene;
		LoadScene(Application.loadedLevelName);

		var commands = new BlockingCollection<string>();
		new Thread(() => { string l; while ((l = Console.ReadLine()) != null) commands.Add(l); commands.Add("quit"); }) { IsBackground = true }.Start();

		float waitUntil = 0;
		while (!Application.quitting)
		{
			Host.Frame(0.02f);
			Thread.Sleep(20);
			string line;
			if (Time.realtimeSinceStartup < waitUntil || !commands.TryTake(out line)) continue;
			waitUntil = Act(line.Trim());
		}
	}

	/// <summary>Does one user action; returns the time until which frames run before the next.</summary>
	public static float Act(string line)
	{
		string[] part = line.Split(new[] { ' ' }, 3);
		switch (part[0])
		{
		case "click":
			Find(part[1])?.SendMessage(part[2], null, SendMessageOptions.RequireReceiver);
			break;
		case "type":
		case "submit":
			Find(part[1])?.GetComponent<UIInput>().Type(part.Length > 2 ? part[2] : string.Empty, part[0] == "submit");
			break;
		case "pick":
			UIPopupList popup = Find(part[1])?.GetComponent<UIPopupList>();
			if (popup != null) popup.selection = part[2];
			break;
		case "touch":
			Touch(Number(part[1]), Number(part[2]));
			break;
		case "show":
			GameObject shown = Find(part[1]);
			if (shown != null) Show(shown);
			break;
		case "load":
			Application.LoadLevel(part[1]);
			break;
		case "wait":
			return Time.realtimeSinceStartup + Number(part[1]);
		case "key":
			Input.keysUp.Add(KeyCode.Escape);
			break;
		case "quit":
			Application.Quit();
			break;
		}
		return 0;
	}

	static float Number(string text) { return float.Parse(text, System.Globalization.CultureInfo.InvariantCulture); }

	/// <summary>A shown widget covers its scale around its position; the nearest to the eye gets the tap.</summary>
	static void Touch(float x, float y)
	{
		UIButtonMessage hit = null;
		foreach (GameObject root in sceneObjects)
		foreach (UIButtonMessage b in root.GetComponentsInChildren<UIButtonMessage>())
		{
			UIWidget w = b.GetComponent<UIWidget>();
			Vector3 p = b.transform.position, s = b.transform.localScale;
			if (w != null && w.enabled && b.gameObject.activeInHierarchy && Math.Abs(x - p.x) * 2 < s.x && Math.Abs(y - p.y) * 2 < s.y
				&& (hit == null || p.z < hit.transform.position.z)) hit = b;
		}
		hit?.OnClick();
	}

	/// <summary>The renderer's part: the shown sprites under the object, from the top row down, each row from the left.</summary>
	static void Show(GameObject go)
	{
		foreach (var row in go.GetComponentsInChildren<UISprite>().Where(s => s.enabled).GroupBy(s => s.transform.position.y).OrderByDescending(r => r.Key))
			Console.WriteLine("y=" + row.Key + ": " + string.Join(" ", row.OrderBy(s => s.transform.position.x).Select(s => s.spriteName + "@" + s.transform.position.x)));
	}

	static GameObject Find(string path)
	{
		string[] names = path.Split(new[] { '/' }, 2);
		GameObject go = GameObject.Find(names[0]);
		if (go == null) { Console.WriteLine("[no object] " + names[0]); return null; }
		return names.Length > 1 ? go.transform.Find(names[1]).gameObject : go;
	}
}
