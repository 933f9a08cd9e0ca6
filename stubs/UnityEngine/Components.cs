// Stand-in for Unity: the built-in components and assets the game's scripts call (Animation,
// AudioSource, Renderer, TextMesh, Camera, NavMeshAgent, colliders and Physics, textures, GUI).
// Nothing is drawn or heard: each keeps what it was asked to do for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Font : Object { }

	public class Animation : Behaviour
	{
		public string playing;
		public bool Play(string animation) { playing = animation; return true; }
	}

	public class AudioSource : Behaviour
	{
		public List<string> played = new List<string>();
		public void PlayOneShot(AudioClip clip) => played.Add(clip?.name);
		/// <summary>
		/// The volume scale is ignored and nothing is heard: this stub only records the clip's
		/// name, where Unity plays the clip at that volume.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
		internal override Component Copy()
		{
			var c = (AudioSource)base.Copy();
			c.played = new List<string>();
			return c;
		}
	}

	public class Material
	{
		public Color color = Color.white;
		public Vector2 offset;
		public void SetTextureOffset(string propertyName, Vector2 value) => offset = value;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		internal override Component Copy()
		{
			var c = (Renderer)base.Copy();
			c.material = new Material { color = material.color, offset = material.offset };
			return c;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public readonly int width, height;
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = Enumerable.Repeat(Color.white, width * height).ToArray();
			name = width + "x" + height;
		}

		static int Wrap(int i, int n) => ((i % n) + n) % n;
		/// <summary>
		/// Out-of-range coordinates always repeat here, while Unity clamps or repeats them
		/// according to the texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) => pixels[Wrap(y, height) * width + Wrap(x, width)];
		public void SetPixel(int x, int y, Color color) => pixels[Wrap(y, height) * width + Wrap(x, width)] = color;
		public void Apply() { }

		public Color GetPixelBilinear(float u, float v)
		{
			float fx = u * width - 0.5f, fy = v * height - 0.5f;
			int x = (int)Math.Floor(fx), y = (int)Math.Floor(fy);
			float tx = fx - x, ty = fy - y;
			Color Mix(Color a, Color b, float t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
			return Mix(Mix(GetPixel(x, y), GetPixel(x + 1, y), tx), Mix(GetPixel(x, y + 1), GetPixel(x + 1, y + 1), tx), ty);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>
		/// Disabled cameras still count here, while Unity's main is the first enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		// A pinhole ray from the camera through a screen point (origin bottom left).
		public Ray ScreenPointToRay(Vector3 p)
		{
			float t = (float)Math.Tan(fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((p.x / Screen.width * 2 - 1) * t * aspect, (p.y / Screen.height * 2 - 1) * t, 1);
			// The ray starts at the camera position, where Unity's starts on the near clip plane.
			return new Ray(transform.position, transform.TransformDirection(local));
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? target;

		public Vector3 destination { get => target ?? transform.position; set => target = value; }

		internal void Move()
		{
			if (!enabled || target == null) return;
			Vector3 to = target.Value - transform.position;
			float stepLength = speed * Time.deltaTime;
			// The agent walks a straight line at constant speed, with no path finding or
			// acceleration as in Unity.
			transform.position = to.magnitude <= stepLength ? target.Value : transform.position + to.normalized * stepLength;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public int triangleIndex;
		public Transform transform => collider?.transform;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual bool Cast(Ray ray, out RaycastHit hit) { hit = default; return false; }
	}

	// An axis-aligned box of localScale around the world position.
	public class BoxCollider : Collider
	{
		internal Vector3 Min => transform.position - transform.localScale * 0.5f;
		internal Vector3 Max => transform.position + transform.localScale * 0.5f;

		internal override bool Cast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { Min.x, Min.y, Min.z }, hi = { Max.x, Max.y, Max.z };
			float near = 0, far = float.MaxValue;
			int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) (t1, t2) = (t2, t1);
				if (t1 > near) { near = t1; axis = i; }
				far = Math.Min(far, t2);
				if (near > far) return false;
			}
			var n = new float[3];
			if (axis >= 0) n[axis] = d[axis] > 0 ? -1 : 1;
			hit = new RaycastHit { distance = near, point = ray.origin + ray.direction * near, normal = new Vector3(n[0], n[1], n[2]), collider = this, triangleIndex = -1 };
			return true;
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
	}

	// A mesh in the object's space, offset by its position.
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;

		internal override bool Cast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			bool found = false;
			for (int i = 0; sharedMesh != null && i + 2 < sharedMesh.triangles.Length; i += 3)
			{
				Vector3 a = V(i), e1 = V(i + 1) - a, e2 = V(i + 2) - a, p = Vector3.Cross(ray.direction, e2);
				float det = Vector3.Dot(e1, p);
				if (Math.Abs(det) < 1e-9f) continue;
				Vector3 s = ray.origin - a, q = Vector3.Cross(s, e1);
				float u = Vector3.Dot(s, p) / det, v = Vector3.Dot(ray.direction, q) / det, t = Vector3.Dot(e2, q) / det;
				if (u < 0 || v < 0 || u + v > 1 || t < 0 || (found && t >= hit.distance)) continue;
				found = true;
				hit = new RaycastHit { distance = t, point = ray.origin + ray.direction * t, normal = Vector3.Cross(e1, e2).normalized, collider = this, triangleIndex = i / 3 };
			}
			return found;
		}

		Vector3 V(int i) => sharedMesh.vertices[sharedMesh.triangles[i]] + transform.position;
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() => touching.Clear();

		static IEnumerable<T> Live<T>() where T : Collider =>
			Host.objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			bool found = false;
			foreach (var c in Live<Collider>())
				if (c.Cast(ray, out var h) && h.distance <= maxDistance && (!found || h.distance < hitInfo.distance))
				{
					hitInfo = h;
					found = true;
				}
			return found;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
			Raycast(new Ray(origin, direction), out hitInfo, maxDistance);

		// Enter and exit messages for boxes that start or stop overlapping, one of them a trigger.
		internal static void Triggers()
		{
			var boxes = Live<BoxCollider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					// No Rigidbody is needed for trigger messages here, while Unity sends them
					// only when one of the pair has one.
					if ((a.isTrigger || b.isTrigger) && a.Min.x <= b.Max.x && b.Min.x <= a.Max.x && a.Min.y <= b.Max.y && b.Min.y <= a.Max.y && a.Min.z <= b.Max.z && b.Min.z <= a.Max.z)
						now.Add((a, b));
				}
			foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList())
			{
				Host.Trigger(a, b, "OnTriggerEnter");
				Host.Trigger(b, a, "OnTriggerEnter");
			}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
			{
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
				Host.Trigger(a, b, "OnTriggerExit");
				Host.Trigger(b, a, "OnTriggerExit");
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix;
		public static GUISkin skin = new GUISkin();

		internal static void Record(string kind, Rect r, object what) => Host.Gui.Add(kind + " " + r + " " + what);
		public static void Label(Rect position, string text) => Record("Label", position, text);
		public static void Box(Rect position, string text) => Record("Box", position, text);
		public static void DrawTexture(Rect position, Texture image) => Record("DrawTexture", position, image?.name);

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			Record("HorizontalScrollbar", position, value + " " + size + " " + leftValue + " " + rightValue);
			return value;
		}
	}

	public static class GUILayout
	{
		public static void Box(Texture image) => GUI.Record("Box", default, image?.name);
	}
}
