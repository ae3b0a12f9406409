// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, values and
// statics that the game's scripts call. Only called members; no rendering. The frame loop that
// Unity runs lives in Host.cs beside this file.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Marks a component that the scene (not a script) would hold: asked for and missing, it is made.</summary>
	public interface IScenePart { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum RuntimePlatform { WindowsPlayer, WindowsWebPlayer, Android, IPhonePlayer, LinuxPlayer }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum KeyCode { None, Escape, Return }

	public class Object
	{
		public string name = string.Empty;

		public static void Destroy(Object obj) { DestroyImmediate(obj); }
		public static void DestroyObject(Object obj) { DestroyImmediate(obj); }
		public static void DestroyImmediate(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go == null) return;
			if (obj is Component c && !(obj is Transform)) { go.components.Remove(c); Host.Remove(c); return; }
			go.transform.parent = null;
			foreach (Component k in go.GetComponentsInChildren<Component>(true)) { Host.Remove(k); GameObject.all.Remove(k.gameObject); }
		}

		public static Object Instantiate(Object original)
		{
			GameObject src = original as GameObject;
			if (src == null) return original;
			GameObject copy = new GameObject(src.name + "(Clone)");
			if (src.prefab == null)
				foreach (Component c in src.components)
					if (!(c is Transform)) copy.AddComponent(c.GetType());
			foreach (string[] line in src.prefab ?? new List<string[]>())
			{
				Component c = copy.AddComponent(Type.GetType(line[0], true));
				for (int i = 1; i < line.Length; i++)
					c.GetType().GetField(line[i].Split('=')[0]).SetValue(c, line[i].Split('=')[1]);
			}
			return copy;
		}

		public static implicit operator bool(Object o) { return o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessage(method, value, options); }
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;
		public bool enabled { get { return mEnabled; } set { if (mEnabled != value) { mEnabled = value; OnEnabledChanged(); } } }
		protected virtual void OnEnabledChanged() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<KeyValuePair<string, IEnumerator>> routines = new List<KeyValuePair<string, IEnumerator>>();
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Host.Call(this, method, null), method); }
		Coroutine StartCoroutine(IEnumerator routine, string key)
		{
			var entry = new KeyValuePair<string, IEnumerator>(key, routine);
			routines.Add(entry);
			Host.Step(this, entry);
			return new Coroutine();
		}
		public void StopCoroutine(string method) { routines.RemoveAll(r => r.Key == method); }
		public void StopCoroutine(IEnumerator routine) { routines.RemoveAll(r => r.Value == routine); }
		public void StopAllCoroutines() { routines.Clear(); }
	}

	public class Coroutine { }
	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float until;
		public WaitForSeconds(float seconds) { until = Time.realtimeSinceStartup + seconds; }
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal List<string[]> prefab;
		bool mActive = true;
		public Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			all.Add(this);
		}

		public bool activeSelf { get { return mActive; } }
		public bool activeInHierarchy { get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return mActive; } set { SetActive(value); } }
		public void SetActiveRecursively(bool state) { SetActive(state); }

		public void SetActive(bool state)
		{
			if (mActive == state) return;
			mActive = state;
			foreach (Component c in GetComponentsInChildren<Component>(true))
				if (c is MonoBehaviour m && c.gameObject.activeInHierarchy == state)
				{
					Host.Call(m, state ? "OnEnable" : "OnDisable", null);
					if (state) Host.Call(m, "OnBecameVisible", null);
				}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Host.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			if (typeof(IScenePart).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract) return AddComponent(typeof(T)) as T;
			return null;
		}

		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public Component GetComponentInChildren(Type type) { return Array.Find(GetComponentsInChildren<Component>(false), type.IsInstanceOfType); }

		public T GetComponentInChildren<T>() where T : class
		{
			T[] found = GetComponentsInChildren<T>(false);
			return found.Length > 0 ? found[0] : GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
		{
			var list = new List<T>();
			Collect(this, list, includeInactive);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> list, bool includeInactive) where T : class
		{
			if (!includeInactive && !go.mActive) return;
			foreach (Component c in go.components) if (c is T t) list.Add(t);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, list, includeInactive);
		}

		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m && Host.Has(m, method)) { Host.Call(m, method, value); received = true; }
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver on " + name);
		}

		/// <summary>Finds an active object by name, or by a path ("a/b") of its last parents' names.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in all) if (go.name == path[path.Length - 1] && go.activeInHierarchy && Under(go.transform.parent, path, path.Length - 2)) return go;
			return null;
		}
		static bool Under(Transform t, string[] path, int i) { return i < 0 || (t != null && t.gameObject.name == path[i] && Under(t.parent, path, i - 1)); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation;

		public Transform parent
		{
			get { return mParent; }
			set { mParent?.children.Remove(this); mParent = value; mParent?.children.Add(this); }
		}
		public Vector3 position { get { return mParent == null ? localPosition : mParent.position + localPosition; } set { localPosition = mParent == null ? value : value - mParent.position; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void DetachChildren() { foreach (Transform t in children.ToArray()) t.parent = null; }
		public void Rotate(Vector3 eulerAngles) { localRotation.eulerAngles += eulerAngles; }

		/// <summary>Finds a child by name or path ("a/b"). What the scene holds and nobody made yet is made here.</summary>
		public Transform FindChild(string path) { return Find(path); }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = t.children.Find(c => c.gameObject.name == part);
				if (next == null) { next = new GameObject(part).transform; next.parent = t; }
				t = next;
			}
			return t;
		}
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public struct Quaternion { public Vector3 eulerAngles; }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		public static float deltaTime;
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
		public static float time;
	}

	public static class Application
	{
		public static string loadedLevelName = "SCLogin";
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool quitting;
		public static void Quit() { quitting = true; Debug.Log("Application.Quit"); }
		/// <summary>Builds a scene by name; the host program sets it.</summary>
		public static Action<string> sceneLoader;
		public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("[scene] " + name); sceneLoader?.Invoke(name); }
		public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }
		public static void ExternalCall(string function, params object[] args) { Debug.Log("ExternalCall " + function); }
		public static void ExternalEval(string script) { Debug.Log("ExternalEval " + script); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
	public static class Screen { public static int sleepTimeout; }

	public static class Input
	{
		/// <summary>Keys released this frame; the host fills it from the user's input.</summary>
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public static class Debug
	{
		/// <summary>Log lines go to the console only when this is set (UNITY_LOG=1).</summary>
		public static bool verbose = Environment.GetEnvironmentVariable("UNITY_LOG") == "1";
		public static void Log(object message) { if (verbose) Console.WriteLine("[log] " + message); }
		public static void LogWarning(object message) { if (verbose) Console.WriteLine("[warn] " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("[error] " + message); }
	}

	public static class Random
	{
		static readonly System.Random rnd = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rnd.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
	}

	/// <summary>The device: its id is this machine's name.</summary>
	public static class SystemInfo { public static readonly string deviceUniqueIdentifier = Environment.MachineName; }

	/// <summary>Settings kept between runs, in the file named by GAME_PREFS (default prefs.txt), one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "prefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (System.IO.File.Exists(file))
				foreach (string line in System.IO.File.ReadAllLines(file))
				{
					int i = line.IndexOf('=');
					if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue) { string v; int n; return Values().TryGetValue(key, out v) && int.TryParse(v, out n) ? n : defaultValue; }
		public static string GetString(string key, string defaultValue) { string v; return Values().TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Values()[key] = value.Replace("\n", " "); }
		public static void Save()
		{
			var lines = new List<string>();
			foreach (var kv in Values()) lines.Add(kv.Key + "=" + kv.Value);
			System.IO.File.WriteAllLines(file, lines);
		}
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	public class Texture : Object { public byte[] data; }
	public class Texture2D : Texture { }
	public class Material : Object { public Texture mainTexture; }

	/// <summary>An animation clip player; with no renderer, playing only counts the plays.</summary>
	public class Animation : Component, IScenePart
	{
		public int plays;
		public void Play() { plays++; }
	}

	public class ParticleSystem : Component
	{
		public float time;
		public void Pause() { }
		public void Stop() { time = 0; }
	}

	/// <summary>Loads from the Resources folder of the project: text and binary files as TextAsset,
	/// a ".prefab" file (a line a component: its type name, then any field=value its prefab sets) as a GameObject.</summary>
	public static class Resources
	{
		public static string root = FindRoot();

		static string FindRoot()
		{
			string env = Environment.GetEnvironmentVariable("GAME_RESOURCES");
			if (!string.IsNullOrEmpty(env)) return env;
			for (string dir = AppContext.BaseDirectory; dir != null; dir = System.IO.Path.GetDirectoryName(dir))
				if (System.IO.Directory.Exists(System.IO.Path.Combine(dir, "Resources"))) return System.IO.Path.Combine(dir, "Resources");
			return "Resources";
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type type)
		{
			string prefab = System.IO.Path.Combine(root, path + ".prefab");
			if (type != typeof(TextAsset) && System.IO.File.Exists(prefab))
			{
				GameObject go = new GameObject(System.IO.Path.GetFileName(path)) { prefab = new List<string[]>() };
				foreach (string line in System.IO.File.ReadAllLines(prefab))
					if (line.Trim().Length > 0) go.prefab.Add(line.Trim().Split(' '));
				GameObject.all.Remove(go);
				return go;
			}
			foreach (string ext in new[] { ".txt", ".bytes", ".csv", "" })
			{
				string file = System.IO.Path.Combine(root, path + ext);
				if (System.IO.File.Exists(file)) return new TextAsset { name = path, bytes = System.IO.File.ReadAllBytes(file) };
			}
			return null;
		}
	}
}
