using UnityEngine;
using System.Collections;

/// <summary>
/// Fetches the invite text for SMS, e-mail or Facebook (REQ_INVITE_MSG). The start and end flags
/// are polled by ServerSetProcess, which asks for the next kind.
/// </summary>
public class webInviteMsg : MonoBehaviour
{
	public static webInviteMsg Instance;

	public bool msgStart;
	public bool msgEnd;
	public int getMsgOK;
	public WEB_MSG _eMsg;
	public string szSuccessMsg = string.Empty;

	void Awake()
	{
		Instance = this;
	}

	public void Get_InviteMsg(WEB_MSG eMsg)
	{
		_eMsg = eMsg;
		StartCoroutine(OnInviteMsgCallback());
	}

	IEnumerator OnInviteMsgCallback()
	{
		msgStart = true;
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_INVITE_MSG) + "?gcode={0}&type={1}", gPTBuffer.GetGameCode(), (int)_eMsg);
		WWW www = new WWW(url);
		yield return www;

		getMsgOK = 0;
		if (www.error == null)
		{
			szSuccessMsg = LogicHelper.GetWebBody(www.text);
			if (szSuccessMsg.Length > 0)
				getMsgOK = 1;
		}
		msgEnd = true;
	}
}
