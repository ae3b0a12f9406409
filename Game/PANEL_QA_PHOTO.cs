using UnityEngine;

/// <summary>
/// A yes/no question about another player: their photo and nickname over the question popup
/// (PANEL_NetReconnector), which takes the answer.
/// </summary>
public class PANEL_QA_PHOTO : MonoBehaviour
{
	public static PANEL_QA_PHOTO Instance;
	public UITexture utPhoto;
	public UILabel ulNick;

	void Awake()
	{
		Instance = this;
	}

	public void MessageYesNo(string szPhoto, string szNick, int nSex, string msg, PANEL_NetReconnector.OnQA_Ack eventAck)
	{
		ulNick.text = szNick;
		AvtDownloader.Instance.reqAvatar(false, szPhoto.Length > 0, false, szPhoto, null, utPhoto, 64, 64, false, false, nSex);
		PANEL_NetReconnector.Instance.MessageYesNo(szNick + "\n" + msg, eventAck);
	}

	public void SetInfoMessage(string infoMsg)
	{
		PANEL_NetReconnector.Instance.SetInfoMessage(infoMsg);
	}
}
