using UnityEngine;

/// <summary>
/// Invites from the option scene: the phone book's numbers (SMS) or e-mails (EMAIL) in rows of
/// the recommend list, each tapped on or off; sending texts or mails the web's invite message
/// (gPTBuffer.SMSmsg, EMAILmsg) to every row that is on.
/// </summary>
public class RecommendCatalog : MonoBehaviour
{
	public static RecommendCatalog Instance;

	public UIGrid ugRoot;

	RecommendListRecycler RLRecycler = new RecommendListRecycler(100);

	void Awake()
	{
		Instance = this;
	}

	void OnINVITESMS()
	{
		ShowList(RecommendListType.SMS);
	}

	void OnINVITEEMAIL()
	{
		ShowList(RecommendListType.EMAIL);
	}

	void ShowList(RecommendListType type)
	{
		LogicHelper.DestroyChildren(ugRoot.transform);
		RLRecycler.ResetGridObjects();
		RLRecycler.ResetLink();

		for (int i = 0; i < PhoneAddressManager.Instance.GetPhonebookCount(); i++)
		{
			stPhoneBookInfo pb = PhoneAddressManager.Instance.FindData(i);
			foreach (string szData in type == RecommendListType.SMS ? pb.numbers : pb.emails)
			{
				LinkRecommendInfo link = RLRecycler.nextFree;
				link.itemType = type;
				link.szName = pb.name;
				link.szData = szData;
				link.bEnable = true;
				int index = RLRecycler.AddLink(link);
				link.bShow = RLRecycler.isShowArea(link);
				if (!link.bShow) continue;

				GameObject row = NGUITools.AddChild(ugRoot.gameObject, null);
				row.name = "ITEM_RECOMMEND" + index.ToString("00");
				row.AddComponent<UILabel>().text = link.szName + " " + link.szData;
				UIButtonMessage ubMsg = row.AddComponent<UIButtonMessage>();
				ubMsg.target = gameObject;
				ubMsg.functionName = "OnSELECT";
				link.linkObject = row;
				RLRecycler.SetGridObject(index, row);
			}
		}
		ugRoot.Reposition();
	}

	void OnSELECT(GameObject row)
	{
		LinkRecommendInfo link = RLRecycler.FindLink(row);
		link.isSelected = !link.isSelected;
		row.GetComponent<UILabel>().text = (link.isSelected ? "v " : string.Empty) + link.szName + " " + link.szData;
	}

	void OnSEND()
	{
		int nSent = 0;
		for (int i = 0; i < RLRecycler.GetEntryLink(); i++)
		{
			LinkRecommendInfo link = RLRecycler.GetLinkInfoOfIndex(i);
			if (!link.isSelected) continue;
			if (link.itemType == RecommendListType.SMS)
				JavaCallTest.Instance.JavaSMS("#D:" + link.szData + "#B:" + gPTBuffer.SMSmsg);
			else
				JavaCallTest.Instance.JavaOpenWeb("mailto:" + link.szData + "?body=" + WWW.EscapeURL(gPTBuffer.EMAILmsg));
			link.isSelected = false;
			link.linkObject.GetComponent<UILabel>().text = link.szName + " " + link.szData;
			nSent++;
		}
		if (nSent > 0) PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.SENT_INVITE_MESSAGE));
	}
}
