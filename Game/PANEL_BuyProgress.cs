using UnityEngine;

/// <summary>
/// How a billing purchase goes, a line a step. Hide leaves the lines up for three seconds.
/// </summary>
public class PANEL_BuyProgress : MonoBehaviour
{
	public static PANEL_BuyProgress Instance;

	public UILabel ulMsg;

	float fHideTime = 0.0f;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void Show()
	{
		fHideTime = 0.0f;
		ulMsg.text = string.Empty;
		gameObject.SetActive(true);
	}

	public void AddMsg(string msg)
	{
		ulMsg.text = ulMsg.text.Length > 0 ? ulMsg.text + "\n" + msg : msg;
	}

	public void Hide()
	{
		fHideTime = Time.time + 3.0f;
	}

	void Update()
	{
		if (fHideTime != 0.0f && fHideTime < Time.time)
			gameObject.SetActive(false);
	}
}
