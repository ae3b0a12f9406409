using UnityEngine;

/// <summary>
/// One-line notice that scrolls across the top of the screen.
/// </summary>
public class PANEL_ScrollMessage : MonoBehaviour
{
	public static PANEL_ScrollMessage Instance;

	public UILabel ulMessage;

	void Awake()
	{
		Instance = this;
	}

	public void ShowMessage(string msg)
	{
		gameObject.SetActive(true);
		ulMessage.text = msg;
	}
}
