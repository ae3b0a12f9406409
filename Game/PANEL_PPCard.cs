using UnityEngine;
using System.Collections;

/// <summary>
/// Charges cash with a prepaid card: its kind, serial number and code go to the web, which
/// answers "0|amount" when it took the card, 1 for a wrong number, else that it is busy.
/// </summary>
public class PANEL_PPCard : MonoBehaviour
{
	public static PANEL_PPCard Instance;

	public UILabel ulTitle;
	public UIPopupList upKind;
	public UIInput uiSerial;
	public UIInput uiCode;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void EnableWindow(bool onOff)
	{
		gameObject.SetActive(onOff);
		if (!onOff) return;
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.STORE_T_PPCARD);
		uiSerial.text = uiCode.text = string.Empty;
	}

	void OnOK()
	{
		if (!gPTBuffer.InfoCheck(INFOCHECK.CMND, uiSerial.text) || !gPTBuffer.InfoCheck(INFOCHECK.CMND, uiCode.text))
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTUI.get(LTEXTUIIDX.PPCARD_RESULT_ERR_1));
			return;
		}
		PANLoading.Instance.EnableShow(LOADING_TYPE.ONLY_CIRCLE, true);
		StartCoroutine(OnChargeCallback(upKind.selection, uiSerial.text, uiCode.text));
	}

	IEnumerator OnChargeCallback(string szKind, string szSerial, string szCode)
	{
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_PPCARD_MULTI) + "?userid={0}&sid={1}&kind={2}&serial={3}&code={4}", WWW.EscapeURL(gPTBuffer.szLoginID), gPTBuffer.szLoginPW, WWW.EscapeURL(szKind ?? string.Empty), szSerial, szCode);
		WWW www = new WWW(url);
		yield return www;

		PANLoading.Instance.EnableWindow(false);
		string[] token = www.error == null ? LogicHelper.GetWebBody(www.text).Split('|') : new string[] { "-1" };
		if (token[0] == "0")
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTUI.get(LTEXTUIIDX.PPCARD_T_VALUE) + " " + token[1]);
			StoreInterface.Instance.RefreshCashGold();
			EnableWindow(false);
		}
		else
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTUI.get(token[0] == "1" ? LTEXTUIIDX.PPCARD_RESULT_ERR_1 : LTEXTUIIDX.PPCARD_RESULT_ERR_2));
	}

	void OnClose()
	{
		EnableWindow(false);
	}
}
