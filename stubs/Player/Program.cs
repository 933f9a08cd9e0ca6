// Stand-in for the Unity player: builds a scene from a text file, runs its frames and input, and
// prints what the objects show. Usage: Player [--prefs FILE] SCENE
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
	static readonly Assembly[] Assemblies = { typeof(AnaMenu).Assembly, typeof(GameObject).Assembly };
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
	static string folder;

	static int Main(string[] args)
	{
		string prefs = null, scene = null;
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else scene = args[i];
		if (scene == null)
		{
			Console.Error.WriteLine("usage: Player [--prefs FILE] SCENE");
			return 2;
		}
		folder = Path.GetDirectoryName(Path.GetFullPath(scene));
		if (prefs != null) PlayerPrefs.Load(prefs);
		var lines = File.ReadAllLines(scene);
		for (int n = 0; n < lines.Length; n++)
		{
			var words = Regex.Matches(lines[n].Split('#')[0], "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
			if (words.Length == 0) continue;
			try { Do(words); }
			catch (Exception e)
			{
				Console.Error.WriteLine($"{scene}:{n + 1}: cannot do \"{lines[n].Trim()}\": {e.Message}");
				return 1;
			}
		}
		PlayerPrefs.Save();
		return 0;
	}

	static void Do(string[] w)
	{
		string Arg(int i) => i < w.Length ? w[i] : throw new Exception("missing word " + (i + 1));
		switch (w[0])
		{
			case "go":
				var go = Host.Make(Arg(1));
				foreach (var (k, v) in Pairs(w, 2))
					switch (k)
					{
						case "active": go.SetActive(bool.Parse(v)); break;
						case "tag": go.tag = v; break;
						case "pos": go.transform.localPosition = (Vector3)Value(v, typeof(Vector3)); break;
						case "euler": go.transform.localEulerAngles = (Vector3)Value(v, typeof(Vector3)); break;
						case "scale": go.transform.localScale = (Vector3)Value(v, typeof(Vector3)); break;
						default: throw new Exception("unknown option " + k);
					}
				break;
			case "add":
				var type = Type(Arg(2));
				Host.Add(Host.Make(Arg(1)), type, c =>
				{
					foreach (var (k, v) in Pairs(w, 3)) Set(c, type, k, v);
				});
				break;
			case "set":
				var (owner, member, value) = Static(Arg(1));
				Set(null, owner, member, value);
				break;
			case "pref":
				var eq = Arg(1).IndexOf('=');
				string key = Arg(1)[..eq], text = Arg(1)[(eq + 1)..];
				if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) PlayerPrefs.SetInt(key, i);
				else if (text.Contains('.') && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) PlayerPrefs.SetFloat(key, f);
				else PlayerPrefs.SetString(key, text);
				break;
			case "frames": Host.Frames(int.Parse(Arg(1))); break;
			case "click": Host.Click(Object(Arg(1))); break;
			case "down": Host.Mouse(Object(Arg(1)), "OnMouseDown"); break;
			case "up": Host.Mouse(Object(Arg(1)), "OnMouseUp"); break;
			case "drag": Host.Mouse(Object(Arg(1)), "OnMouseDrag"); break;
			case "mouse": Input.SetMouse(Num(Arg(1)), Num(Arg(2)), w.Length > 3 ? Held(w[3]) : Input.GetMouseButton(0)); break;
			case "key": Input.SetKey(Enum.Parse<KeyCode>(Arg(1)), Held(Arg(2))); break;
			case "touch": Input.AddTouch(int.Parse(Arg(1)), Enum.Parse<TouchPhase>(Arg(2)), Num(Arg(3)), Num(Arg(4))); break;
			case "screen": Screen.width = int.Parse(Arg(1)); Screen.height = int.Parse(Arg(2)); break;
			case "print": Print(Arg(1), w.Length > 2 ? w[2] : null); break;
			default: throw new Exception("unknown line kind " + w[0]);
		}
	}

	static IEnumerable<(string, string)> Pairs(string[] w, int from) => w.Skip(from).Select(p =>
	{
		int eq = p.IndexOf('=');
		if (eq < 1) throw new Exception("expected name=value, got " + p);
		return (p[..eq], p[(eq + 1)..]);
	});

	static bool Held(string s) => s == "held" ? true : s == "free" ? false : throw new Exception("expected held or free");
	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static Type Type(string name) =>
		Assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name) ?? throw new Exception("unknown type " + name);

	static GameObject Object(string path) => Host.Find(path) ?? throw new Exception("no object " + path);

	static (Type, string, string) Static(string s)
	{
		var eq = s.IndexOf('=');
		var name = eq < 0 ? s : s[..eq];
		var dot = name.LastIndexOf('.');
		if (dot < 1) throw new Exception("expected TYPE.MEMBER");
		return (Type(name[..dot]), name[(dot + 1)..], eq < 0 ? null : s[(eq + 1)..]);
	}

	// A field of that name, else a property, public or not.
	static (FieldInfo, PropertyInfo) Member(Type type, string name)
	{
		var f = type.GetField(name, Any);
		var p = f == null ? type.GetProperty(name, Any) : null;
		if (f == null && p == null) throw new Exception($"{type.Name} has no {name}");
		return (f, p);
	}

	static void Set(object target, Type type, string name, string text)
	{
		var (f, p) = Member(type, name);
		var value = Value(text, f?.FieldType ?? p.PropertyType);
		if (f != null) f.SetValue(target, value); else p.SetValue(target, value);
	}

	static object Value(string s, Type t)
	{
		float[] N() => s.Split(',').Select(Num).ToArray();
		if (t == typeof(string)) return s;
		if (t == typeof(bool)) return bool.Parse(s);
		if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(float)) return Num(s);
		if (t.IsEnum) return Enum.Parse(t, s);
		if (t.IsArray) return ToArray(s.Split(',').Select(p => Value(p, t.GetElementType())).ToArray(), t.GetElementType());
		if (t == typeof(Vector3)) { var v = N(); return new Vector3(v[0], v[1], v[2]); }
		if (t == typeof(Color)) { var v = N(); return new Color(v[0], v[1], v[2], v.Length > 3 ? v[3] : 1); }
		if (t == typeof(Rect)) { var v = N(); return new Rect(v[0], v[1], v[2], v[3]); }
		if (t == typeof(GameObject)) return Object(s);
		if (typeof(Component).IsAssignableFrom(t))
			return Object(s).GetComponent(t) ?? throw new Exception($"{s} has no {t.Name}");
		if (t == typeof(Texture2D)) { var v = s.Split('x').Select(int.Parse).ToArray(); return new Texture2D(v[0], v[1]); }
		if (t == typeof(Font) || t == typeof(AudioClip)) { var a = (UnityEngine.Object)Activator.CreateInstance(t); a.name = s; return a; }
		if (t == typeof(Mesh)) return Obj(Path.Combine(folder, s));
		throw new Exception("cannot set a " + t.Name);
	}

	static Array ToArray(object[] items, Type element)
	{
		var a = Array.CreateInstance(element, items.Length);
		Array.Copy(items, a, items.Length);
		return a;
	}

	// A Wavefront .obj file: its v and f lines (faces of three or more vertices, fanned).
	static Mesh Obj(string file)
	{
		var v = new List<Vector3>();
		var tris = new List<int>();
		foreach (var line in File.ReadAllLines(file))
		{
			var p = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (p.Length > 3 && p[0] == "v") v.Add(new Vector3(Num(p[1]), Num(p[2]), Num(p[3])));
			if (p.Length > 3 && p[0] == "f")
			{
				var idx = p.Skip(1).Select(x => int.Parse(x.Split('/')[0]) - 1).ToArray();
				for (int i = 1; i + 1 < idx.Length; i++) tris.AddRange(new[] { idx[0], idx[i], idx[i + 1] });
			}
		}
		return new Mesh { vertices = v.ToArray(), triangles = tris.ToArray() };
	}

	static void Print(string what, string member)
	{
		switch (what)
		{
			case "prefs": Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.All())); return;
			case "gui": Console.WriteLine("gui: " + string.Join(" | ", Host.Gui)); return;
			case "urls": Console.WriteLine("urls: " + string.Join(" ", Host.Urls)); return;
			case "level": Console.WriteLine("level: " + Application.loadedLevel); return;
			case "errors": Console.WriteLine("errors: " + string.Join(" | ", Host.Errors.Select(e => e.Message))); return;
		}
		var go = Host.Find(what);
		if (member != null || go == null && what.Contains('.') && !what.Contains('/'))
		{
			var (type, name, _) = Static(member ?? what);
			var c = member == null ? null : Object(what).GetComponent(type) ?? throw new Exception($"{what} has no {type.Name}");
			var (f, p) = Member(type, name);
			Console.WriteLine((member == null ? what : what + " " + member) + " = " + PlayerPrefs.Text(f != null ? f.GetValue(c) : p.GetValue(c)));
			return;
		}
		if (go == null) throw new Exception("no object " + what);
		var s = $"{what} active={go.activeInHierarchy} pos={go.transform.position} euler={go.transform.localEulerAngles}";
		if (go.GetComponent<TextMesh>() is TextMesh tm) s += $" text=\"{tm.text}\" color={tm.color}";
		if (go.animation is Animation an && an.playing != null) s += " clip=" + an.playing;
		if (go.audio is AudioSource au && au.played.Count > 0) s += " played=" + string.Join(",", au.played);
		if (go.GetComponent<NavMeshAgent>() is NavMeshAgent ag) s += " destination=" + ag.destination;
		if (go.renderer is Renderer r) s += $" material={r.material.color} offset={r.material.offset}";
		Console.WriteLine(s);
	}
}
