// Stand-in for Unity's engine: objects, game objects, components and transforms, written from what
// the game's scripts call. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		/// <summary>A destroyed object compares equal to null, as the scripts' checks expect.</summary>
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Destroy(obj, 0);

		/// <summary>Removes obj at the end of the frame once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Host.ScheduleDestroy(obj, Time.time + t);
		}

		/// <summary>Copies a GameObject, or a component's GameObject, with its components and their field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = GameObjectOf(original).Copy(position, rotation);
			return original is Component c ? copy.GetComponent(c.GetType()) : copy;
		}

		public static void DontDestroyOnLoad(Object target) => GameObjectOf(target).keepOnLoad = true;

		static GameObject GameObjectOf(Object o) => o as GameObject ?? ((Component)o).gameObject;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;

		public string tag { get; set; } = "Untagged";

		public int layer { get; set; }

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Activating an object for the first time wakes its scripts and its children's.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (activeInHierarchy)
				Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			if (activeInHierarchy)
				Host.Wake(this);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c));

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public Collider collider => GetComponent<Collider>();

		public Renderer renderer => GetComponent<Renderer>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Animation animation => GetComponent<Animation>();

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name) => Host.objects.Find(g => g.name == name && g.activeInHierarchy);

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		internal GameObject Copy(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, layer = layer, activeSelf = activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform))
					copy.Attach(c.CopyFor(copy));
			if (copy.activeInHierarchy)
				Host.Wake(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public Rigidbody rigidbody => gameObject.rigidbody;

		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;

		public Collider collider => gameObject.collider;

		public Renderer renderer => gameObject.renderer;

		public AudioSource audio => gameObject.audio;

		public Animation animation => gameObject.animation;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CopyFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine at once up to its first yield, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);

		public static void print(object message) => Console.WriteLine(message);

		internal override Component CopyFor(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	/// <summary>Position in the world; a child keeps its offset from its parent and moves with it.</summary>
	public sealed class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting a parent keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}
