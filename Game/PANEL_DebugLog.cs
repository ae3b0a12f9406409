/*
 * Publishes this panel and its message label through a static handle.
 */
using UnityEngine;

public class PANEL_DebugLog : MonoBehaviour {

	public static PANEL_DebugLog Instance;

	public UILabel ulMessage;

	void Awake() { Instance = this; }
	void OnDisable() { Instance = null; }
}
