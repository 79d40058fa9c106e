// A plain stand-in for the Unity engine: the scene, its frame loop, and the small host-facing part that
// the example and the tests drive (register and load scenes, run a frame with its input, read what the
// last frame drew, the sounds played and the log).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One frame's input, in screen pixels with the top left at 0,0.</summary>
	public class FrameInput
	{
		/// <summary>A tap: the finger touches and lifts (phase Ended), the mouse clicks, GUI buttons
		/// under it are pressed.</summary>
		public Vector2? click;
		/// <summary>A finger held down there.</summary>
		public Vector2? hold;
		/// <summary>A finger in the look area (the left of the screen) moved by this much, y down.</summary>
		public Vector2? drag;
		public KeyCode key;
	}

	public static class Host
	{
		public const float FrameTime = 1f / 30;
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		public static readonly List<string> Log = new List<string>();
		public static event Action<string> Printed;
		public static bool QuitRequested;

		public static void RegisterScene(int number, Action build) => builders[number] = build;

		/// <summary>Destroys every object of the scene (statics stay) and builds scene n.</summary>
		public static void LoadScene(int number)
		{
			Scene.Clear();
			Application.loadedLevel = number;
			Print("[load] scene " + number);
			if (builders.TryGetValue(number, out Action build))
				build();
			else
				Print("[error] no scene " + number);
		}

		/// <summary>Takes the object out of the scene's loop: a prefab that the scripts instantiate.</summary>
		public static GameObject Prefab(GameObject root)
		{
			Scene.objects.Remove(root);
			foreach (Transform child in root.transform.children)
				Prefab(child.gameObject);
			return root;
		}

		public static IEnumerable<GameObject> ActiveObjects => Scene.objects.Where(o => o.activeInHierarchy);
		public static IReadOnlyList<Drawn> Drawn => GUI.drawn;

		/// <summary>The names of the clips played since the last call.</summary>
		public static List<string> TakeSounds()
		{
			var played = Scene.sounds.ToList();
			Scene.sounds.Clear();
			return played;
		}

		/// <summary>Back to a fresh start: no scene, time 0, an empty log.</summary>
		public static void Reset()
		{
			Scene.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.levelToLoad = null;
			Log.Clear();
			Scene.sounds.Clear();
			QuitRequested = false;
		}

		/// <summary>Runs one frame of 1/30 s game time: Start, Update, physics, invokes and coroutines,
		/// OnGUI with this frame's click, the destroys that fell due, then a level load that was asked for.</summary>
		public static void Frame(FrameInput input = null)
		{
			input = input ?? new FrameInput();
			var touches = new List<Touch>();
			if (input.click is Vector2 c)
				touches.Add(new Touch { position = new Vector2(c.x, Screen.height - c.y), phase = TouchPhase.Ended });
			if (input.hold is Vector2 h)
				touches.Add(new Touch { position = new Vector2(h.x, Screen.height - h.y), phase = TouchPhase.Stationary });
			Input.frameDrag = input.drag is Vector2 d ? new Vector2(d.x, -d.y) : new Vector2();
			if (input.drag != null)
				touches.Add(new Touch { position = new Vector2(Screen.width * 0.25f, Screen.height * 0.5f), deltaPosition = Input.frameDrag, phase = TouchPhase.Moved });
			Input.frameTouches = touches.ToArray();
			Input.frameKey = input.key;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Scene.frame++;

			var behaviours = Scene.Behaviours();
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && !b.started && Scene.Live(b)))
			{
				b.started = true;
				Scene.Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.started && Scene.Live(b)))
				Scene.Call(b, "Update");
			Scene.Step(Time.deltaTime);
			Scene.RunTimers();
			GUI.drawn.Clear();
			GUI.click = input.click;
			foreach (MonoBehaviour b in Scene.Behaviours().Where(b => b.enabled && b.started && Scene.Live(b)))
				Scene.Call(b, "OnGUI");
			GUI.click = null;
			Input.frameTouches = new Touch[0];
			Input.frameKey = KeyCode.None;
			Scene.RunDestroys();
			if (Application.levelToLoad is int level)
			{
				Application.levelToLoad = null;
				LoadScene(level);
			}
		}

		internal static void Print(string line)
		{
			Log.Add(line);
			Printed?.Invoke(line);
		}
	}

	/// <summary>An Invoke, an InvokeRepeating or a coroutine waiting for its time.</summary>
	class Timer
	{
		internal readonly MonoBehaviour owner;
		internal readonly string method;
		internal readonly IEnumerator routine;
		internal float due, repeat;
		internal int afterFrame;
		internal bool cancelled;

		internal Timer(MonoBehaviour owner, string method, float due, float repeat)
		{
			this.owner = owner;
			this.method = method;
			this.due = due;
			this.repeat = repeat;
		}

		internal Timer(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}

	static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<string> sounds = new List<string>();
		internal static int frame;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Clear()
		{
			objects.ForEach(MarkDestroyed);
			objects.Clear();
			destroys.Clear();
			timers.Clear();
			touching.Clear();
			GUI.drawn.Clear();
		}

		/// <summary>The components of type T on the scene's active objects.</summary>
		static IEnumerable<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>());

		internal static List<MonoBehaviour> Behaviours() => Active<MonoBehaviour>().ToList();

		internal static bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy;

		internal static IEnumerable<Collider> Colliders() => Active<Collider>().Where(c => c.enabled);

		internal static void Played(AudioClip clip)
		{
			if (clip != null)
				sounds.Add(clip.name);
		}

		/// <summary>Finds a message by name whatever its access modifier; false where there is none.</summary>
		internal static bool Call(MonoBehaviour target, string name, params object[] args)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[(type, name)] = m;
			}
			if (m == null)
				return false;
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Host.Print($"[exception] {e.InnerException.GetType().Name}: {e.InnerException.Message} ({type.Name}.{name})");
			}
			return true;
		}

		/// <summary>Moves the rigidbodies, then sends OnCollisionEnter to both sides of each pair of
		/// colliders, one with a rigidbody, that started to overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody r in Active<Rigidbody>().ToList())
				r.Step(dt);
			var colliders = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(Collider a, Collider b)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a.rigidbody == null && b.rigidbody == null) || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
						entered.Add((a, b));
				}
			touching = now;
			foreach (var (a, b) in entered)
			{
				SendCollision(a.gameObject, b.gameObject);
				SendCollision(b.gameObject, a.gameObject);
			}
		}

		static void SendCollision(GameObject to, GameObject other)
		{
			foreach (MonoBehaviour m in to.components.OfType<MonoBehaviour>().ToList())
				if (!m.destroyed)
					Call(m, "OnCollisionEnter", new Collision { gameObject = other });
		}

		internal static void RunTimers()
		{
			foreach (Timer t in timers.Where(t => t.due <= Time.time && t.afterFrame < frame).OrderBy(t => t.due).ToList())
			{
				if (t.cancelled)
					continue;
				timers.Remove(t);
				if (t.owner.destroyed)
					continue;
				if (t.routine != null)
					Resume(t);
				else
				{
					if (t.repeat > 0)
					{
						t.due += t.repeat;
						timers.Add(t);
					}
					if (!Call(t.owner, t.method))
						Host.Print($"[error] Trying to Invoke method: {t.owner.GetType().Name}.{t.method} couldn't be called.");
				}
			}
		}

		internal static void Resume(Timer t)
		{
			try
			{
				if (!t.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Host.Print($"[exception] {e.GetType().Name}: {e.Message} ({t.owner.GetType().Name} coroutine)");
				return;
			}
			t.due = Time.time + (t.routine.Current is WaitForSeconds w ? w.seconds : 0);
			t.afterFrame = frame;
			timers.Add(t);
		}

		internal static void RunDestroys()
		{
			var due = destroys.Where(d => d.due <= Time.time).ToList();
			destroys.RemoveAll(d => d.due <= Time.time);
			foreach (var (obj, _) in due)
				if (obj is GameObject g)
				{
					g.transform.parent = null;
					Remove(g);
				}
				else if (obj is Component c && !(c is Transform))
				{
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
				else
					obj.destroyed = true;
		}

		static void Remove(GameObject g)
		{
			foreach (Transform child in g.transform.children)
				Remove(child.gameObject);
			objects.Remove(g);
			MarkDestroyed(g);
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
		}
	}
}
