using UnityEngine;

/// <summary>
/// Asks whether to try the network again, on the question popup; the answer goes to onAck.
/// </summary>
public class PANEL_QAReconnect : MonoBehaviour
{
	public static PANEL_QAReconnect Instance;

	void Awake()
	{
		Instance = this;
	}

	public void EnableWindow(bool onOff, PANEL_NetReconnector.OnQA_Ack onAck)
	{
		if (onOff)
			PANEL_NetReconnector.Instance.MessageYesNo(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CHKNET_REJOIN), onAck);
		else
			PANEL_NetReconnector.Instance.EnableWindow(false);
	}
}
