// Stand-in for Unity's player loop: Awake when a component is added, Start before its first
// frame, Update each frame for active components, coroutines resumed each frame (waiting on
// WWW and WaitForSeconds), and messages sent by name as SendMessage does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

		internal static void Add(Component c)
		{
			if (!(c is MonoBehaviour m)) return;
			behaviours.Add(m);
			FillScene(m);
			Call(m, "Awake", null);
			if (m.gameObject.activeInHierarchy) Call(m, "OnEnable", null);
		}

		/// <summary>Length of a widget array that the scene would have filled.</summary>
		public const int SceneArrayLength = 10;

		/// <summary>Does what the scene file does for a component: its public widget and object
		/// fields that nothing set are given child objects named after the field.</summary>
		static void FillScene(MonoBehaviour m)
		{
			foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(m) != null) continue;
				Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (t != typeof(GameObject) && !typeof(IScenePart).IsAssignableFrom(t)) continue;
				if (!f.FieldType.IsArray) { f.SetValue(m, ScenePart(m, f.Name, t)); continue; }
				Array a = Array.CreateInstance(t, SceneArrayLength);
				for (int i = 0; i < a.Length; i++) a.SetValue(ScenePart(m, f.Name + i, t), i);
				f.SetValue(m, a);
			}
		}

		static object ScenePart(MonoBehaviour m, string name, Type t)
		{
			Transform child = m.transform.Find(name);
			return t == typeof(GameObject) ? (object)child.gameObject : child.gameObject.AddComponent(t);
		}

		internal static void Remove(Component c) { behaviours.Remove(c as MonoBehaviour); }

		public static bool Has(MonoBehaviour m, string method) { return m.GetType().GetMethod(method, Any) != null; }

		/// <summary>Calls a method by name, with the value if it takes one, as SendMessage does.</summary>
		public static object Call(MonoBehaviour m, string method, object value)
		{
			MethodInfo mi = m.GetType().GetMethod(method, Any);
			if (mi == null) return null;
			object[] args = mi.GetParameters().Length == 0 ? null : new[] { value };
			try { return mi.Invoke(m, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
		}

		/// <summary>Unloads everything, as quitting the player does.</summary>
		public static void Reset()
		{
			behaviours.Clear();
			GameObject.all.Clear();
			Application.quitting = false;
		}

		/// <summary>Runs one frame: Start for new components, Update, then coroutines.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour m in behaviours.ToArray())
			{
				if (!behaviours.Contains(m) || !m.enabled || !m.gameObject.activeInHierarchy) continue;
				if (!m.started) { m.started = true; Call(m, "Start", null); }
			}
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (behaviours.Contains(m) && m.started && m.enabled && m.gameObject.activeInHierarchy) Call(m, "Update", null);
			foreach (MonoBehaviour m in behaviours.ToArray())
				foreach (var r in m.routines.ToArray())
					if (m.gameObject.activeInHierarchy && m.routines.Contains(r)) Step(m, r);
			Input.keysUp.Clear();
		}

		/// <summary>Runs frames for the given seconds of real time, or until the condition holds.</summary>
		public static bool RunUntil(Func<bool> done, float seconds = 5f)
		{
			float end = Time.realtimeSinceStartup + seconds;
			while (Time.realtimeSinceStartup < end)
			{
				if (done != null && done()) return true;
				Frame(0.02f);
				System.Threading.Thread.Sleep(10);
			}
			return done != null && done();
		}

		internal static void Step(MonoBehaviour m, KeyValuePair<string, IEnumerator> r)
		{
			IEnumerator e = r.Value;
			if (e == null) { m.routines.Remove(r); return; }
			object wait = e.Current;
			if (wait is WWW w && !w.isDone) return;
			if (wait is WaitForSeconds s && Time.realtimeSinceStartup < s.until) return;
			if (!e.MoveNext()) m.routines.Remove(r);
		}
	}
}
