// Stand-in for the NGUI widgets the panels use (UILabel, UISprite, UISlicedSprite, UITexture,
// UIButton, UIInput, UIGrid, UIPopupList, UIPanel, UIButtonMessage, UIScrollBar,
// UIDraggablePanel, UICheckbox, NGUITools). No drawing: the console stands in for the
// renderer, showing a label's text when it changes while its object is shown.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour, IScenePart
{
	public Color color = Color.white;
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	string mText = string.Empty;
	public int lineWidth;

	public string text
	{
		get { return mText; }
		set
		{
			value = value ?? string.Empty;
			if (mText == value) return;
			mText = value;
			if (enabled && gameObject.activeInHierarchy && value.Length > 0) System.Console.WriteLine("[" + gameObject.name + "] " + value);
		}
	}

	void OnBecameVisible() { if (enabled && mText.Length > 0) System.Console.WriteLine("[" + gameObject.name + "] " + mText); }

	/// <summary>Size in characters by lines, as the layout code multiplies it by the scale.</summary>
	public Vector3 relativeSize
	{
		get
		{
			string[] lines = mText.Split('\n');
			int width = 0;
			foreach (string l in lines) width = System.Math.Max(width, l.Length);
			return new Vector3(width, lines.Length, 0);
		}
	}
}

public class UISprite : UIWidget { public string spriteName = string.Empty; }
public class UISlicedSprite : UISprite { }
public class UITexture : UIWidget { public Material material = new Material(); }

public class UIButton : MonoBehaviour, IScenePart
{
	public bool isEnabled = true;
}

/// <summary>On a click, sends functionName to target (or its own object), as NGUI does.</summary>
public class UIButtonMessage : MonoBehaviour, IScenePart
{
	public GameObject target;
	public string functionName = string.Empty;

	public void OnClick()
	{
		GameObject to = target != null ? target : gameObject;
		to.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Typed text goes in through Type; Enter sends OnSubmit to its object, as NGUI does.</summary>
public class UIInput : MonoBehaviour, IScenePart
{
	public UILabel label;
	public string mDefaultText = string.Empty;
	string mText = string.Empty;

	void Awake() { if (label == null) label = gameObject.GetComponent<UILabel>(); }

	public string defaultText { get { return mDefaultText; } set { mDefaultText = value; } }
	public string text
	{
		get { return mText; }
		set { mText = value ?? string.Empty; if (label != null) label.text = mText.Length > 0 ? mText : mDefaultText; }
	}

	public void Type(string value, bool submit)
	{
		text = value;
		if (submit) gameObject.SendMessage("OnSubmit", null, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIPopupList : MonoBehaviour, IScenePart
{
	public List<string> items = new List<string>();
	public UILabel textLabel;
	string mSelection = string.Empty;
	public string selection
	{
		get { return mSelection; }
		set { mSelection = value; if (textLabel != null) textLabel.text = value; gameObject.SendMessage("OnSelectionChange", value, SendMessageOptions.DontRequireReceiver); }
	}
}

public class UICheckbox : MonoBehaviour, IScenePart { public bool isChecked; }
public class UIScrollBar : MonoBehaviour, IScenePart { public float scrollValue; }
public class UIPanel : MonoBehaviour, IScenePart { }

public class UIDraggablePanel : MonoBehaviour, IScenePart
{
	public delegate void OnDragFinished();
	public OnDragFinished onDragFinished;
	public float scrollWheelFactor;
}

/// <summary>Lays its children out in rows of cellHeight, in name order.</summary>
public class UIGrid : MonoBehaviour, IScenePart
{
	public float cellHeight = 100f;
	public void Reposition()
	{
		var list = new List<Transform>();
		foreach (Transform t in transform) if (t.gameObject.activeSelf) list.Add(t);
		list.Sort((a, b) => string.CompareOrdinal(a.gameObject.name, b.gameObject.name));
		for (int i = 0; i < list.Count; i++) list[i].localPosition = new Vector3(0, -i * cellHeight, 0);
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
