// A plain stand-in for the Unity engine (physics, camera, rendering, sound and animation components).
// It is no physics engine, renderer or sound device: it keeps the state that the scripts read back and
// does the plain work that Unity's documentation describes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;
		[NonSerialized] Vector3 force;

		public Vector3 position { get => transform.position; set => transform.position = value; }

		public void AddForce(Vector3 force) => this.force += force;
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		public void MovePosition(Vector3 position) => this.position = position;

		/// <summary>Pushes away from the point, fading to nothing at the radius; upwardsModifier lifts
		/// the push as though the blast were that far below.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			float d = Vector3.Distance(position, explosionPosition);
			if (d <= explosionRadius)
				AddForce((position - from).normalized * explosionForce * (1 - d / explosionRadius));
		}

		internal void Step(float dt)
		{
			if (constraints == RigidbodyConstraints.FreezeAll)
				velocity = Vector3.zero;
			else
			{
				velocity += (force / mass + (useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt;
				position += velocity * dt;
			}
			force = Vector3.zero;
		}
	}

	/// <summary>An axis-aligned box from the transform's position and scale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;

		internal Vector3 Min => transform.position - Half;
		internal Vector3 Max => transform.position + Half;
		Vector3 Half { get { Vector3 s = transform.lossyScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2; } }

		internal bool Contains(Vector3 p) => p.x > Min.x && p.x < Max.x && p.y > Min.y && p.y < Max.y && p.z > Min.z && p.z < Max.z;

		internal bool Overlaps(Collider other) =>
			Min.x <= other.Max.x && other.Min.x <= Max.x && Min.y <= other.Max.y && other.Min.y <= Max.y && Min.z <= other.Max.z && other.Min.z <= Max.z;
	}

	public class BoxCollider : Collider { }

	public class CharacterController : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Collider collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);

		/// <summary>The nearest enabled collider of an active object along the ray; a collider that
		/// holds the origin is passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (Collider c in Scene.Colliders())
			{
				if (c.Contains(origin))
					continue;
				float near = 0, far = float.MaxValue;
				int axis = -1;
				Vector3 min = c.Min, max = c.Max;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z;
					float v = i == 0 ? d.x : i == 1 ? d.y : d.z;
					float lo = i == 0 ? min.x : i == 1 ? min.y : min.z;
					float hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
					if (Math.Abs(v) < 1e-9f)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					if (Math.Min(t1, t2) > near)
					{
						near = Math.Min(t1, t2);
						axis = i;
					}
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && far >= 0 && near < best)
				{
					best = near;
					var normal = new Vector3(axis == 0 ? -Math.Sign(d.x) : 0, axis == 1 ? -Math.Sign(d.y) : 0, axis == 2 ? -Math.Sign(d.z) : 0);
					hitInfo = new RaycastHit { point = origin + d * near, normal = normal, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The enabled camera of an active object tagged "MainCamera".</summary>
		public static Camera main => Scene.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
			.Select(o => o.camera).FirstOrDefault(c => c != null && c.enabled);

		public Ray ViewportPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			var local = new Vector3((position.x - 0.5f) * 2 * tan * Screen.width / Screen.height, (position.y - 0.5f) * 2 * tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(string name, float length = 1)
		{
			this.name = name;
			this.length = length;
		}
	}

	/// <summary>Makes no sound: each clip played is recorded for the host.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Scene.Played(clip);
		}

		public void Pause() => isPlaying = false;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => Scene.Played(clip);
		public void PlayOneShot(AudioClip clip, float volumeScale) => Scene.Played(clip);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Scene.Played(clip);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
		internal bool playing;
		internal float startTime;
	}

	/// <summary>The clips are art that this project lacks: a state is made by name on first use; one with
	/// WrapMode.Once stops a second after it starts.</summary>
	public class Animation : Behaviour
	{
		[NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		/// <summary>Plays the state and stops the others of its layer; a state that is playing goes on
		/// without rewinding.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (!IsPlaying(animation))
				s.startTime = Time.time;
			foreach (AnimationState other in states.Values.Where(o => o.layer == s.layer))
				other.playing = false;
			s.playing = true;
			return true;
		}

		public void CrossFade(string animation, float fadeLength) => Play(animation);

		public void Stop()
		{
			foreach (AnimationState s in states.Values)
				s.playing = false;
		}

		public void Stop(string name) => this[name].playing = false;

		public bool IsPlaying(string name) =>
			states.TryGetValue(name, out AnimationState s) && s.playing && (s.wrapMode != WrapMode.Once || Time.time - s.startTime < 1);
	}
}
