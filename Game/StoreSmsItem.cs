/*
 * Draws one SMS purchase row for hearts or coins and sends its SMS when tapped. Set_Info must run
 * before OnItem; the item type string picks the icon, the amount field and the message template.
 */
using UnityEngine;

public class StoreSmsItem : MonoBehaviour
{
	string szItemType = string.Empty;

	public UILabel ulVnd;
	public UILabel ulValue;
	public UISprite usIcon;
	public UISprite usVnd;
	
	stINFO_SMSONCASH smsInfo;
	
	void Start ()
	{
	}

	void Update ()
	{
	}
	
	public void Set_Info(stINFO_SMSONCASH info, string itemtype)
	{
		smsInfo = info;
		szItemType = itemtype;
		
		ulVnd.text = gPTBuffer.GetMoneyString(smsInfo.nSALEVALUE);

		// Types other than "HEART" and "COIN" leave the icon and value label untouched.
		if(szItemType.Equals("HEART"))
		{
			usIcon.spriteName = "sms_heart";
			ulValue.text = gPTBuffer.GetMoneyString(smsInfo.nHEARTVALUE);
		}
		else if(szItemType.Equals("COIN"))
		{
			usIcon.spriteName = "sms_coin";
			ulValue.text = gPTBuffer.GetMoneyString(smsInfo.nCOINVALUE);
		}
		
		// 위치 조절
		float fWidth = ulVnd.relativeSize.x * ulVnd.transform.localScale.x + usVnd.transform.localScale.x;
		
		// Centres the price and the currency icon as a pair. An icon width of 20 and a label size
		// of 3 at scale 10 put the label at -10 and the icon at -10 + 15 = 5.
		ulVnd.transform.localPosition = new Vector3(-usVnd.transform.localScale.x/2, ulVnd.transform.localPosition.y, ulVnd.transform.localPosition.z);
		usVnd.transform.localPosition = new Vector3(ulVnd.transform.localPosition.x + ulVnd.relativeSize.x * ulVnd.transform.localScale.x/2,
			usVnd.transform.localPosition.y, usVnd.transform.localPosition.z);
	}
	
	void OnItem()
	{
		if (!gPTBuffer.bSmsChargeOpen)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
			return ;
		}
		
		
		if (smsInfo == null)
		{
			return;
		}
		
		string smsString = "#D:" + smsInfo.szSMSNUM;

		// For any other type no "#B:" body is added.
		if(szItemType.Equals("HEART"))
		{
			smsString += "#B:" + SMSInsertID(smsInfo.szHEARTMSG);
		}
		else if(szItemType.Equals("COIN"))
		{
			smsString += "#B:" + SMSInsertID(smsInfo.szCOINMSG);
		}
		
		smsString = smsString.Replace("&lt;", "<");
		smsString = smsString.Replace("&gt;", ">");
		
		JavaCallTest.Instance.JavaSMS(smsString);
	}

	string SMSInsertID(string msg)
	{
		msg = msg.Replace("&lt;", "<");
		msg = msg.Replace("&gt;", ">");

		string ret = string.Empty;

		// Only templates longer than three characters get the ID inserted; three or fewer are only
		// decoded.
		if (msg.Length > 3)
		{
			for (int i = 0; i < msg.Length; i++)
			{
				if (msg[i] == 'U')
				{
					ret += gPTBuffer.szLoginID;
				}
				else if (msg[i] == '<' || msg[i] == '>')
				{
					continue;
				}
				else
				{
					ret += msg[i];
				}
			}
		}
		else
		{
			ret = msg;
		}

		return ret;
	}
}
