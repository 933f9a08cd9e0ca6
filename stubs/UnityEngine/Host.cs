// Stand-in for Unity: the engine's frame loop and the host's side of it (what the Unity player does
// around the scripts), plus the static services the scripts call: Time, Input, Screen, Application,
// QualitySettings, AudioListener, PlayerPrefs, Random and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		internal static int? levelToLoad;
		public static readonly List<Exception> Errors = new List<Exception>();
		public static readonly List<string> Gui = new List<string>();
		public static readonly List<string> Urls = new List<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// An empty scene with empty PlayerPrefs and the engine's defaults; the scripts' statics stay.
		public static void Reset()
		{
			objects.Clear(); coroutines.Clear(); Errors.Clear(); Gui.Clear(); Urls.Clear();
			Physics.Reset();
			PlayerPrefs.values.Clear(); PlayerPrefs.file = null;
			Time.timeScale = 1; Time.exact = 0; Time.deltaTime = 0;
			Input.mousePosition = Vector3.zero; Input.mouseHeld = Input.mouseWasHeld = false; Input.keys.Clear(); Input.next.Clear();
			Screen.width = 1024; Screen.height = 600;
			Application.loadedLevel = 0; levelToLoad = null;
			AudioListener.volume = 1;
		}

		// Adds a component, lets setup set its fields as the inspector would, then wakes it.
		public static Component Add(GameObject go, Type type, Action<Component> setup)
		{
			var c = go.AddUnwoken(type);
			setup?.Invoke(c);
			go.WakeTree();
			return c;
		}

		// The object at a path of names joined by '/', inactive ones too; null when there is none.
		public static GameObject Find(string path)
		{
			Transform at = null;
			foreach (var part in path.Split('/'))
			{
				var list = at == null ? objects.Where(g => g.transform.parent == null).Select(g => g.transform) : at.children;
				at = list.FirstOrDefault(t => t.name == part && !t.gameObject.destroyed);
				if (at == null) return null;
			}
			return at.gameObject;
		}

		// The object at a path, made with its missing parents when it is not there.
		public static GameObject Make(string path)
		{
			var found = Find(path);
			if (found != null) return found;
			int cut = path.LastIndexOf('/');
			var go = new GameObject(path.Substring(cut + 1));
			if (cut > 0) go.transform.parent = Make(path.Substring(0, cut)).transform;
			return go;
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject g) =>
			g.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList();

		static IEnumerable<MonoBehaviour> AllScripts() => objects.ToList().Where(g => g.activeInHierarchy).SelectMany(Scripts);

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			return methods[(type, name)] = m;
		}

		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			var m = Method(target.GetType(), message);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try
			{
				var result = m.Invoke(target, args);
				if (result is IEnumerator routine) target.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		internal static void Fail(Exception e)
		{
			Console.Error.WriteLine("Script error: " + e);
			Errors.Add(e);
		}

		// Sends a mouse message (OnMouseDown, OnMouseUp, OnMouseDrag) to the scripts of one object.
		public static void Mouse(GameObject go, string message)
		{
			if (go.activeInHierarchy)
				foreach (var m in Scripts(go)) Send(m, message);
		}

		public static void Click(GameObject go)
		{
			Mouse(go, "OnMouseDown");
			Mouse(go, "OnMouseUp");
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			// Every frame lasts exactly 1/30 s before scaling, while Unity's deltaTime is the
			// measured time of the frame.
			Time.deltaTime = Time.step * Time.timeScale;
			Time.exact += Time.deltaTime;
			Input.touches = Input.next.ToArray();
			Input.next.Clear();
			foreach (var m in AllScripts().Where(m => !m.started))
			{
				m.started = true;
				Send(m, "Start");
			}
			foreach (var m in AllScripts().Where(m => m.started)) Send(m, "Update");
			foreach (var co in coroutines.ToList())
			{
				if (!co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				if (co.yieldFrame >= frame || Time.exact < co.resumeAt || co.routine.Current is Coroutine inner && coroutines.Contains(inner)) continue;
				if (!co.Step()) coroutines.Remove(co);
			}
			foreach (var agent in objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<NavMeshAgent>()))
				agent.Move();
			Physics.Triggers();
			Gui.Clear();
			foreach (var m in AllScripts().Where(m => m.started)) Send(m, "OnGUI");
			Input.touches = new Touch[0];
			Input.mouseWasHeld = Input.mouseHeld;
			objects.RemoveAll(g => g.destroyed);
			if (levelToLoad != null)
			{
				// Loading a level here only empties the scene and sets loadedLevel, while Unity
				// builds the new level's objects.
				objects.Clear();
				coroutines.Clear();
				Application.loadedLevel = levelToLoad.Value;
				levelToLoad = null;
			}
		}

		internal static void Trigger(Collider self, Collider other, string message)
		{
			foreach (var m in Scripts(self.gameObject)) Send(m, message, other);
		}
	}

	public static class Time
	{
		internal const float step = 1f / 30;
		internal static double exact;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time => (float)exact;
	}

	public enum KeyCode { A, D, S, W, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool mouseHeld, mouseWasHeld;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> next = new List<Touch>();
		public static Vector3 mousePosition;
		public static Touch[] touches { get; internal set; } = new Touch[0];
		/// <summary>
		/// Only button 0 is modelled, so any other button reads as up, while Unity reports that
		/// button's real state.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !mouseWasHeld;
		public static bool GetKey(KeyCode key) => keys.Contains(key);

		// Host side: mouse button 0, held keys, and touches for the next frame only.
		public static void SetMouse(float x, float y, bool held)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseHeld = held;
		}

		public static void SetKey(KeyCode key, bool held)
		{
			if (held) keys.Add(key); else keys.Remove(key);
		}

		public static void AddTouch(int id, TouchPhase phase, float x, float y) =>
			next.Add(new Touch { fingerId = id, phase = phase, position = new Vector2(x, y) });
	}

	public static class Screen
	{
		public static int width = 1024, height = 600;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Host.levelToLoad = index;
		/// <summary>
		/// The URL is only recorded in Host.Urls, while Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Host.Urls.Add(url);
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
		public static int GetQualityLevel() => level;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		internal static string file;

		static T Get<T>(string key, T otherwise) => values.TryGetValue(key, out var v) && v is T t ? t : otherwise;
		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();

		// Host side: one "key<TAB>int|float|string<TAB>value" line a pref.
		public static void Load(string path)
		{
			file = path;
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path))
			{
				var p = line.Split('\t');
				if (p.Length != 3) continue;
				values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}

		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + Kind(kv.Value) + "\t" + Text(kv.Value)));
		}

		static string Kind(object v) => v is int ? "int" : v is float ? "float" : "string";
		public static string Text(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);
		public static IEnumerable<string> All() => values.Select(kv => kv.Key + "=" + Text(kv.Value));
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static int RandomRange(int min, int max) => Range(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		/// <summary>
		/// Nothing is drawn, while Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
