// Stand-in for Unity: the scene objects of UnityEngine (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour) and coroutines, with only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }

	public class Object
	{
		string ownName;
		public virtual string name { get => ownName; set => ownName = value; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a Component can be copied here, because a GameObject original fails this cast,
			// while Unity's Instantiate accepts a GameObject.
			var oc = (Component)original;
			GameObject from = oc.gameObject;
			GameObject copy = from.CloneTree(null);
			copy.name = from.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.WakeTree();
			return copy.components[from.components.IndexOf(oc)];
		}

		// Only a GameObject goes; a Transform is refused, as in Unity.
		public static void Destroy(Object obj)
		{
			// Any other object, such as a script component, is left in place, while Unity removes
			// a destroyed component from its object.
			if (obj is GameObject g) g.MarkDestroyed();
		}

	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, destroyed;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public bool active
		{
			get => activeInHierarchy;
			set => SetActive(value);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (activeInHierarchy) WakeTree();
		}

		internal void WakeTree()
		{
			if (!activeInHierarchy) return;
			// Activation here sends only Awake, and only once per script, while Unity also sends
			// OnEnable on each activation.
			foreach (var c in components.ToList())
				if (c is MonoBehaviour m && !m.awoken)
				{
					m.awoken = true;
					Host.Send(m, "Awake");
				}
			foreach (var child in transform.children.ToList()) child.gameObject.WakeTree();
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public Component AddComponent(Type type) => Host.Add(this, type, null);
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddUnwoken(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();

		/// <summary>
		/// This matches by name only, so a path such as "a/b" finds nothing, while Unity's Find
		/// follows such paths.
		/// </summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (var child in transform.children) child.gameObject.MarkDestroyed();
		}

		internal GameObject CloneTree(Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => !(c is Transform)))
				copy.Attach(c.Copy());
			foreach (var child in transform.children.ToList())
				child.gameObject.CloneTree(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public bool active { get => gameObject.active; set => gameObject.active = value; }
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;

		internal virtual Component Copy()
		{
			var c = (Component)MemberwiseClone();
			if (c is MonoBehaviour m) { m.awoken = false; m.started = false; }
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int yieldFrame;

		// Runs to the next yield; false when the routine has ended or threw.
		internal bool Step()
		{
			try
			{
				if (!routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Host.Fail(e);
				return false;
			}
			yieldFrame = Host.frame;
			resumeAt = routine.Current is WaitForSeconds w ? Time.exact + w.seconds : 0;
			return true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			if (co.Step()) Host.coroutines.Add(co);
			return co;
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion localRot = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => parentT;
			set
			{
				parentT?.children.Remove(this);
				// The local position is kept, so the world position shifts with the new parent,
				// while Unity's parent setter keeps the world position.
				parentT = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count)
				throw new UnityException("Transform child out of bounds");
			return children[index];
		}

		public Quaternion localRotation { get => localRot; set => localRot = value.Normalised(); }

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
			set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
		}

		public Quaternion rotation
		{
			get => parentT == null ? localRot : parentT.rotation * localRot;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value.Normalised();
		}

		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}
}
