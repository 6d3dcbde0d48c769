// Stand-in for the Unity engine's runtime (UnityEngine namespace): input, time, levels, coroutines and
// the frame loop. Engine is not Unity's: it is the small driver surface the example and the tests use
// to play the host (register levels, make prefabs, load a level, run frames, read errors).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static Vector3 acceleration { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 320 in this stub; in Unity, Screen.width and Screen.height report the
		/// real screen or window size.
		/// </summary>
		public const int width = 480;
		public const int height = 320;
	}

	public static class Physics
	{
		/// <summary>
		/// Read-only and fixed here, and Frame never applies it. Unity's Physics.gravity can be
		/// set, and it pulls every rigidbody that uses gravity.
		/// </summary>
		public static Vector3 gravity { get { return new Vector3(0, -9.81f, 0); } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.requested = index; }
		/// <summary>
		/// A name with no registered level gives -1. That leaves no request, so nothing loads and
		/// nothing is reported; Unity logs an error for a level that is not in the build.
		/// </summary>
		public static void LoadLevel(string name) { Engine.requested = Engine.levels.FindIndex(l => l.Key == name); }
		/// <summary>
		/// Returns nothing and loads at the end of the frame, like LoadLevel; Unity's
		/// LoadLevelAsync returns an AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync(string name) { LoadLevel(name); }

		public static void Quit()
		{
			Engine.Print("quit");
			// Only prints and sets HasQuit, which stops Device.Run; Unity's Quit closes the
			// player.
			Engine.HasQuit = true;
		}
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			// Only prints a line; Unity plays the movie full screen on the device.
			Engine.Print("movie " + path + " (controls " + controlMode + ", scaling " + scalingMode + ")");
		}
	}

	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double at;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly List<Object> doomed = new List<Object>();
		internal static double now;
		internal static int requested = -1;
		private static int frameCount;

		/// <summary>Every caught script error, as printed.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static string Level { get; private set; }
		public static bool HasQuit { get; internal set; }
		public static IList<GameObject> Objects { get { return scene.AsReadOnly(); } }

		public static void Reset()
		{
			scene.Clear();
			levels.Clear();
			routines.Clear();
			doomed.Clear();
			Errors.Clear();
			now = 0;
			frameCount = 0;
			requested = -1;
			HasQuit = false;
			Input.current = new Touch[0];
			Input.acceleration = Vector3.zero;
		}

		/// <summary>Levels are numbered in the order they are added; build makes the level's scene objects.</summary>
		public static void AddLevel(string name, Action build) { levels.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Takes a hierarchy out of the scene and keeps it as an asset to instantiate.</summary>
		public static GameObject MakePrefab(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
			{
				go.prefab = true;
				scene.Remove(go);
			}
			return root;
		}

		public static void Print(string line)
		{
			Console.WriteLine("[" + now.ToString("0.000", CultureInfo.InvariantCulture) + "] " + line);
		}

		public static void LoadLevel(int index)
		{
			foreach (GameObject go in scene.ToArray())
			{
				if (!Root(go).kept) Remove(go);
			}
			Level = levels[index].Key;
			levels[index].Value();
			Wake();
			Print("level " + index + " " + Level + " loaded");
		}

		/// <summary>One frame of the given length, with these touches down.</summary>
		public static void Frame(float deltaTime, params Touch[] touches)
		{
			Input.current = touches;
			Time.deltaTime = deltaTime;
			now += deltaTime;
			frameCount++;
			Wake();
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started) continue;
				script.started = true;
				if (Call(script, "Start") is IEnumerator routine) StartCoroutine(script, routine);
			}
			foreach (GameObject go in scene.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				// Velocity moves the body, but nothing adds gravity, collisions or drag, unlike
				// Unity's physics step.
				if (go.active && body != null) go.transform.position += body.velocity * deltaTime;
			}
			Send("Update", false);
			foreach (Routine r in routines.ToArray())
			{
				if (frameCount >= r.frame && now >= r.at - 1e-6) Step(r);
			}
			Send("LateUpdate", false);
			Send("OnPreCull", true);
			foreach (Object o in doomed)
			{
				GameObject go = o as GameObject;
				if (go != null && !go.destroyed) Print("destroyed " + go.name);
				if (go != null) Remove(go);
				else if (o is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
			}
			doomed.Clear();
			if (requested >= 0)
			{
				int index = requested;
				requested = -1;
				LoadLevel(index);
			}
			Time.deltaTime = 0;
			Input.current = new Touch[0];
		}

		private static void Send(string method, bool camerasOnly)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && !script.destroyed && script.gameObject.active && (!camerasOnly || script.camera != null)) Call(script, method);
			}
		}

		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
			{
				if (!go.active) continue;
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour script) list.Add(script);
				}
			}
			return list;
		}

		private static void Wake()
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.awoken) continue;
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		internal static object Call(MonoBehaviour script, string method, params object[] args)
		{
			Type[] types = Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType());
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
			if (m == null) return null;
			try
			{
				return m.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Error(script.GetType().Name + "." + method, e.InnerException);
				return null;
			}
		}

		private static void Error(string where, Exception e)
		{
			string line = "error in " + where + ": " + e.GetType().Name + ": " + e.Message;
			Errors.Add(line);
			Print(line);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		private static void Step(Routine r)
		{
			if (r.owner.destroyed || r.owner.gameObject.destroyed)
			{
				routines.Remove(r);
				return;
			}
			try
			{
				if (r.steps.MoveNext())
				{
					r.frame = frameCount + 1;
					r.at = r.steps.Current is WaitForSeconds wait ? now + wait.seconds : 0;
					return;
				}
			}
			catch (Exception e)
			{
				Error(r.owner.GetType().Name + " coroutine", e);
			}
			routines.Remove(r);
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null) doomed.Add(obj);
		}

		private static void Remove(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				scene.Remove(go);
			}
			root.transform.parent = null;
		}

		internal static GameObject Root(GameObject go)
		{
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			return go;
		}

		private static List<GameObject> Hierarchy(GameObject root)
		{
			List<GameObject> list = new List<GameObject> { root };
			for (int i = 0; i < list.Count; i++)
			{
				foreach (Transform child in list[i].transform.children) list.Add(child.gameObject);
			}
			return list;
		}

		/// <summary>
		/// Instantiate: copies the hierarchy into the scene. Each component is newly constructed and gets
		/// the original's fields (a script only its public ones); references into the original's
		/// hierarchy are pointed at the copy.
		/// </summary>
		internal static GameObject Copy(GameObject original, KeyValuePair<Vector3, Quaternion>? place)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> sources = new List<Component>();
			foreach (GameObject from in Hierarchy(original))
			{
				GameObject to = new GameObject(from == original ? from.name + "(Clone)" : from.name) { tag = from.tag, active = from.active };
				map[from] = to;
				map[from.transform] = to.transform;
				to.transform.localPosition = from.transform.localPosition;
				to.transform.localRotation = from.transform.localRotation;
				to.transform.localScale = from.transform.localScale;
				if (from != original) to.transform.parent = (Transform)map[from.transform.parent];
				foreach (Component c in from.components)
				{
					if (c is Transform) continue;
					Component copy = (Component)Activator.CreateInstance(c.GetType());
					to.Attach(copy);
					map[c] = copy;
					sources.Add(c);
				}
			}
			foreach (Component c in sources)
			{
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (c is MonoBehaviour && !f.IsPublic) continue;
						object value = f.GetValue(c);
						Object mapped;
						if (value is Object o && map.TryGetValue(o, out mapped)) value = mapped;
						if (value is Material m) value = new Material { color = m.color };
						f.SetValue(map[c], value);
					}
				}
			}
			GameObject root = (GameObject)map[original];
			if (place.HasValue)
			{
				root.transform.localPosition = place.Value.Key;
				root.transform.localRotation = place.Value.Value;
			}
			Print("made " + root.name);
			Wake();
			return root;
		}
	}
}
