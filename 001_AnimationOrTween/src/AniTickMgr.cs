using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs small timed animations each frame: a widget's alpha blended from one value to another,
/// and messages sent by name after a delay. Objects are added, given an animation, then switched
/// on; with aniAutoDel they leave the list when their animation ends.
/// </summary>
public class AniTickMgr : MonoBehaviour
{
	public static AniTickMgr Instance;

	public bool aniAutoDel = true;

	class AniObject
	{
		public UIWidget widget;
		public int frames;
		public int frame;
		public float from;
		public float to;
		public bool active;
		public bool autoDel;
	}

	class TimeCallBack
	{
		public GameObject target;
		public string func;
		public int id;
		public float time;
	}

	Dictionary<GameObject, AniObject> aniObjects = new Dictionary<GameObject, AniObject>();
	List<TimeCallBack> callBacks = new List<TimeCallBack>();

	void Awake()
	{
		Instance = this;
	}

	public void AddAniObject(GameObject obj)
	{
		aniObjects[obj] = new AniObject();
	}

	/// <summary>Blends the widget's alpha from fStart to fEnd over nFrames frames.</summary>
	public void SetAniBlend(GameObject obj, UIWidget widget, int nFrames, float fStart, float fEnd)
	{
		AniObject ani = aniObjects[obj];
		ani.widget = widget;
		ani.frames = System.Math.Max(1, nFrames);
		ani.frame = 0;
		ani.from = fStart;
		ani.to = fEnd;
	}

	public void EnableActiveMode(GameObject obj, bool onOff, bool autoDel)
	{
		AniObject ani = aniObjects[obj];
		ani.active = onOff;
		ani.autoDel = autoDel;
	}

	/// <summary>Sends func(id) to target after fDelay seconds.</summary>
	public void UTIL_TimeCallBack(GameObject target, string func, int id, float fDelay)
	{
		TimeCallBack cb = new TimeCallBack();
		cb.target = target;
		cb.func = func;
		cb.id = id;
		cb.time = fDelay;
		callBacks.Add(cb);
	}

	void Update()
	{
		foreach (KeyValuePair<GameObject, AniObject> pair in new List<KeyValuePair<GameObject, AniObject>>(aniObjects))
		{
			AniObject ani = pair.Value;
			if (!ani.active || ani.widget == null)
				continue;
			ani.frame++;
			Color c = ani.widget.color;
			c.a = ani.from + (ani.to - ani.from) * System.Math.Min(1.0f, (float)ani.frame / ani.frames);
			ani.widget.color = c;
			if (ani.frame >= ani.frames && ani.autoDel)
				aniObjects.Remove(pair.Key);
		}

		foreach (TimeCallBack cb in callBacks.ToArray())
		{
			cb.time -= Time.deltaTime;
			if (cb.time > 0)
				continue;
			callBacks.Remove(cb);
			if (cb.target != null)
				cb.target.SendMessage(cb.func, cb.id, SendMessageOptions.DontRequireReceiver);
		}
	}
}
