using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The news scene: links again, asks the server for the news (S_INFO_NEWSREQ) and lists each
/// item's title, dates and content; a tap on an item with a link address opens it.
/// </summary>
public class NewsSocketProcess : MyPageSocketProcess<NewsSocketProcess>
{
	public UIGrid ugNews;														/*!< 뉴스 목록 */

	List<stINFO_NEWS> lNews = new List<stINFO_NEWS>();

	void Start()
	{
		if (!gPTBuffer.Reconnect()) return;
		S_INFO_NEWSREQ req = new S_INFO_NEWSREQ();
		req.szID = gPTBuffer.szLoginID;
		req.szSID = gPTBuffer.szLoginPW;
		req.nLANG = (int)gPTBuffer.curLanguage;
		req.send();
	}

	protected override void OnPacket(IK k, ByteBuffer[] bBuffer)
	{
		if (k != IK.R_INFO_NEWSREQ) return;
		PANLoading.Instance.EnableWindow(false);
		lNews = new R_INFO_NEWSREQ(bBuffer).lNEWS;
		LogicHelper.DestroyChildren(ugNews.transform);
		for (int i = 0; i < lNews.Count; i++)
		{
			stINFO_NEWS news = lNews[i];
			GameObject obj = NGUITools.AddChild(ugNews.gameObject, null);
			obj.name = "ITEM_NEWS" + i.ToString("00");
			obj.AddComponent<UILabel>().text = news.szNEWSTITLE + " (" + news.szSTARTDATE + " ~ " + news.szENDDATE + ") " + news.szNEWSCONTENT;
			if (news.szNEWSLINKURL.Length == 0) continue;
			UIButtonMessage ubMsg = obj.AddComponent<UIButtonMessage>();
			ubMsg.target = gameObject;
			ubMsg.functionName = "OnNEWSSELECT";
		}
		if (lNews.Count == 0) NGUITools.AddChild(ugNews.gameObject, null).AddComponent<UILabel>().text = LTEXTMSG.get(LTEXTMSGIDX.NO_NEWS_INFO);
		ugNews.Reposition();
	}

	void OnNEWSSELECT(GameObject obj)
	{
		JavaCallTest.Instance.JavaOpenWeb(lNews[int.Parse(obj.name.Substring(9))].szNEWSLINKURL);
	}
}
