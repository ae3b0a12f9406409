using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An object's animation: a widget's alpha blended from one value to another over a number of
/// frames, or the object moved from one place to another over a time after a delay.
/// </summary>
public class CAniObject
{
	/// <summary>What Stop leaves shown: everything, or no widget of the object.</summary>
	public enum ANI_HIDE_TYPE
	{
		HIDE_NONE,
		HIDE_ALL_HIDE,
	}

	public UIWidget widget;
	public int frames;
	public int frame;
	public float from;
	public float to;
	public bool active;
	public bool autoDel;

	public bool move;
	public Vector3 moveFrom;
	public Vector3 moveTo;
	public float delay;
	public float time;
	public float elapsed;
}

/// <summary>
/// Runs small timed animations each frame: object animations (CAniObject), sprite frame
/// animations (AniFrame), and messages sent by name after a delay. Objects are added, given an
/// animation, then switched on; with aniAutoDel they leave the list when their animation ends.
/// </summary>
public class AniTickMgr : MonoBehaviour
{
	public static AniTickMgr Instance;

	public bool aniAutoDel = true;

	class TimeCallBack
	{
		public GameObject target;
		public string func;
		public int id;
		public float time;
	}

	Dictionary<GameObject, CAniObject> aniObjects = new Dictionary<GameObject, CAniObject>();
	Dictionary<UISprite, AniFrame> aniFrames = new Dictionary<UISprite, AniFrame>();
	List<TimeCallBack> callBacks = new List<TimeCallBack>();

	void Awake()
	{
		Instance = this;
	}

	public void AddAniObject(GameObject obj)
	{
		aniObjects[obj] = new CAniObject();
	}

	/// <summary>Blends the widget's alpha from fStart to fEnd over nFrames frames.</summary>
	public void SetAniBlend(GameObject obj, UIWidget widget, int nFrames, float fStart, float fEnd)
	{
		CAniObject ani = aniObjects[obj];
		ani.widget = widget;
		ani.frames = System.Math.Max(1, nFrames);
		ani.frame = 0;
		ani.from = fStart;
		ani.to = fEnd;
	}

	/// <summary>After fDelay seconds, shows the object's widget and moves the object from vFrom
	/// to vTo in fTime seconds.</summary>
	public void SetAniMove(GameObject obj, Vector3 vFrom, Vector3 vTo, float fDelay, float fTime)
	{
		CAniObject ani = aniObjects[obj];
		ani.widget = obj.GetComponent<UIWidget>();
		ani.move = true;
		ani.moveFrom = vFrom;
		ani.moveTo = vTo;
		ani.delay = fDelay;
		ani.time = fTime;
		ani.elapsed = 0;
		obj.transform.localPosition = vFrom;
	}

	public void EnableActiveMode(GameObject obj, bool onOff, bool autoDel)
	{
		CAniObject ani = aniObjects[obj];
		ani.active = onOff;
		ani.autoDel = autoDel;
	}

	public bool IsPlaying(GameObject obj)
	{
		CAniObject ani;
		return aniObjects.TryGetValue(obj, out ani) && ani.active;
	}

	/// <summary>Ends the object's animation where it is.</summary>
	public void Stop(GameObject obj, CAniObject.ANI_HIDE_TYPE hide)
	{
		aniObjects.Remove(obj);
		if (hide == CAniObject.ANI_HIDE_TYPE.HIDE_ALL_HIDE)
			foreach (UIWidget w in obj.GetComponentsInChildren<UIWidget>(true))
				w.enabled = false;
	}

	/// <summary>Plays the frame animation on the sprite, in place of any it had.</summary>
	public void AddAni(UISprite spr, AniFrame ani)
	{
		aniFrames[spr] = ani;
	}

	public bool IsHave(UISprite spr)
	{
		return spr != null && aniFrames.ContainsKey(spr);
	}

	public bool IsPlaying(UISprite spr)
	{
		return IsHave(spr);
	}

	/// <summary>Ends the sprite's frame animation; bHide hides the sprite too.</summary>
	public void Stop(UISprite spr, bool bHide)
	{
		if (spr == null || !aniFrames.Remove(spr))
			return;
		if (bHide)
			spr.enabled = false;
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
		foreach (KeyValuePair<GameObject, CAniObject> pair in new List<KeyValuePair<GameObject, CAniObject>>(aniObjects))
		{
			CAniObject ani = pair.Value;
			if (!ani.active || ani.widget == null)
				continue;
			bool bEnd;
			if (ani.move)
			{
				ani.elapsed += Time.deltaTime;
				if (ani.elapsed < ani.delay)
					continue;
				float t = ani.time > 0 ? System.Math.Min(1.0f, (ani.elapsed - ani.delay) / ani.time) : 1.0f;
				ani.widget.enabled = true;
				pair.Key.transform.localPosition = ani.moveFrom + (ani.moveTo - ani.moveFrom) * t;
				bEnd = t >= 1.0f;
			}
			else
			{
				ani.frame++;
				Color c = ani.widget.color;
				c.a = ani.from + (ani.to - ani.from) * System.Math.Min(1.0f, (float)ani.frame / ani.frames);
				ani.widget.color = c;
				bEnd = ani.frame >= ani.frames;
			}
			if (bEnd && ani.autoDel)
				aniObjects.Remove(pair.Key);
		}

		foreach (KeyValuePair<UISprite, AniFrame> pair in new List<KeyValuePair<UISprite, AniFrame>>(aniFrames))
			if (!pair.Value.Tick(Time.deltaTime))
				aniFrames.Remove(pair.Key);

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
