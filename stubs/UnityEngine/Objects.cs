// A plain stand-in for the Unity engine (objects, game objects, components and transforms), written
// from the scripts' calls and Unity's documented behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unity's Instantiate takes any Object; given a Component, it copies the whole
			// GameObject and returns the matching component. Here the cast throws
			// InvalidCastException for anything but a GameObject.
			var source = (GameObject)original;
			var copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, copies);
			foreach (var pair in copies)
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.activeSelf_ = source.activeSelf_;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component c in source.components.Skip(1))
				copies[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copies).transform.parent = copy.transform;
			return copy;
		}

		/// <summary>Copies every field but the engine's own links; a field that points inside the
		/// copied hierarchy points at the copy's part.</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
		{
			// Unity copies only serialized fields (public ones or those marked SerializeField) and
			// leaves other private fields at their defaults. This stub copies every instance
			// field, private ones included, unless it is marked NonSerialized.
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false))
						continue;
					object value = f.GetValue(from);
					if (value is Object o && copies.TryGetValue(o, out Object mapped))
						value = mapped;
					f.SetValue(to, value);
				}
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			if (!ReferenceEquals(obj, null))
				Scene.destroys.Add((obj, Time.time + t));
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	public class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf_ = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Scene.objects.Add(this);
		}

		public GameObject() : this("New Game Object") { }

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeSelf_;
		public bool activeInHierarchy => activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the scripts of
		/// objects whose active state in the hierarchy changes.
		/// </summary>
		public void SetActive(bool value) => activeSelf_ = value;

		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		internal Component Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null)
					AddComponent(r.type);
			// The component is only recorded here; Unity calls a script's Awake before
			// AddComponent returns when the object is active.
			return Attach((Component)Activator.CreateInstance(componentType));
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			if (activeInHierarchy)
			{
				found.AddRange(components.Where(type.IsInstanceOfType));
				foreach (Transform child in transform.children)
					found.AddRange(child.gameObject.GetComponentsInChildren(type));
			}
			return found.ToArray();
		}

		/// <summary>The first active object of the scene with that name, or null.</summary>
		public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Collider collider => GetComponent<Collider>();
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		/// <summary>
		/// This is read-only here; Unity's Component.tag can also be set, which sets the object's
		/// tag.
		/// </summary>
		public string tag => owner.tag;
		public override string name { get => owner.name; set => owner.name = value; }

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

		public Rigidbody rigidbody => owner.rigidbody;
		public Renderer renderer => owner.renderer;
		public Animation animation => owner.animation;
		public AudioSource audio => owner.audio;
		public Camera camera => owner.camera;
		public ParticleSystem particleSystem => owner.particleSystem;
		public Collider collider => owner.collider;
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here; in Unity, enabled is a property whose change calls OnEnable
		/// or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public void Invoke(string methodName, float time) => Scene.timers.Add(new Timer(this, methodName, Time.time + time, -1));

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Scene.timers.Add(new Timer(this, methodName, Time.time + time, repeatRate));

		public void CancelInvoke(string methodName)
		{
			foreach (Timer t in Scene.timers.Where(t => ReferenceEquals(t.owner, this) && t.method == methodName))
				t.cancelled = true;
			Scene.timers.RemoveAll(t => t.cancelled);
		}

		/// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) => Scene.Resume(new Timer(this, routine));

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion local = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the local values (the scene builders set them after).</summary>
		public Transform parent
		{
			get => parentTransform;
			// Unity's parent setter keeps the world position, rotation and scale and changes the
			// local values instead.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Quaternion localRotation { get => local; set => local = value.Normalized(); }
		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null)
					localPosition = value;
				else
				{
					Vector3 s = parent.lossyScale, p = parent.rotation.Inverse() * (value - parent.position);
					localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
				}
			}
		}

		public Quaternion rotation
		{
			get => parent == null ? local : parent.rotation * local;
			set => localRotation = parent == null ? value : parent.rotation.Inverse() * value.Normalized();
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = local * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude > 1e-5f)
				rotation = Quaternion.LookRotation(d);
		}

		public void Translate(Vector3 translation) => position += TransformDirection(translation);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);
	}
}
