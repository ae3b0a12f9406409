using UnityEngine;

/// <summary>
/// Asks the player to confirm the phone number on the web; closing it with OK sends the after
/// event to its object, which reads the link flags again.
/// </summary>
public class PANEL_PhoneConfirm : MonoBehaviour
{
	public static PANEL_PhoneConfirm Instance;
	public UILabel ulTitle;

	GameObject afterEventObject;
	string afterEventFunc;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.PHONE_CHECK_TITLE);
		EnableWindow(false);
	}

	public void SetAfterEvent(GameObject obj, string eventFunc)
	{
		afterEventObject = obj;
		afterEventFunc = eventFunc;
	}

	public void EnableWindow(bool onOff)
	{
		transform.localPosition = new Vector3(0, 0, onOff ? -60 : 10);
		gameObject.SetActive(onOff);
	}

	void OnOK()
	{
		EnableWindow(false);
		if (afterEventObject != null) afterEventObject.SendMessage(afterEventFunc, SendMessageOptions.DontRequireReceiver);
	}
}
