// A stand-in for the Unity engine: the loaded scene, its frame loop, trigger overlaps, Instantiate,
// Destroy and level loading. The host registers a builder for each scene name and drives frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<(GameObject target, float time)> dueDestroys = new List<(GameObject, float)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static string levelToLoad;
		static float fixedTime;

		/// <summary>What a device would do (sounds, vibration, opened addresses, quit), in order.</summary>
		public static readonly List<string> Events = new List<string>();
		public static bool QuitRequested;
		public static IEnumerable<GameObject> Objects => objects.ToList();

		public static void RegisterScene(string name, Action build) => builders[name] = build;

		/// <summary>Takes an object and its children out of the scene so that it serves as a prefab.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			foreach (var t in Tree(go.transform)) objects.Remove(t.gameObject);
			return go;
		}

		internal static void Join(GameObject go) => objects.Add(go);
		internal static void Event(string text) => Events.Add(text);
		internal static void LoadLevel(string name) => levelToLoad = name;

		static IEnumerable<Transform> Tree(Transform t) => new[] { t }.Concat(t.children.ToList().SelectMany(Tree));

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.components.Skip(1))
				map[c] = copy.Add((Component)Activator.CreateInstance(c.GetType()));
			if (parent != null) copy.transform.parent = parent;
			copy.transform.CopyPose(source.transform);
			foreach (var child in source.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from);
					if (v is Object o && map.TryGetValue(o, out var mapped)) v = mapped;
					else if (v is Array a) v = a.Clone();
					f.SetValue(to, v);
				}
			if (from is Renderer r) ((Renderer)to).material = r.material.Copy();
		}

		internal static void Destroy(Object obj, float delay)
		{
			// Destroying a component here destroys its whole object, and a zero delay marks the
			// object destroyed at once. Unity removes only the component and waits until after the
			// current update loop.
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go == null) return;
			if (delay <= 0) foreach (var t in Tree(go.transform)) t.gameObject.destroyed = true;
			dueDestroys.Add((go, Time.time + delay));
		}

		/// <summary>Runs one frame of dt real seconds, as the engine's player loop would.</summary>
		public static void Frame(float dt = 0.02f)
		{
			Time.realtimeSinceStartup += dt;
			// Only Start, FixedUpdate, Update, OnGUI and the two trigger messages are ever sent,
			// and enabled is never checked. Unity also sends Awake, OnEnable, LateUpdate and
			// others, and skips disabled behaviours.
			foreach (var b in Behaviours().Where(b => !b.started).ToList())
			{
				b.started = true;
				Send(b, "Start");
			}
			var started = Behaviours().Where(b => b.started).ToList();
			fixedTime += dt * Time.timeScale;
			while (fixedTime >= Time.fixedDeltaTime)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (var b in started) Send(b, "FixedUpdate");
				Triggers();
			}
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in started) Send(b, "Update");
			GUI.BeginFrame();
			// OnGUI runs once a frame here, whereas Unity calls it at least for layout and for
			// repaint, and again for each input event.
			foreach (var b in started) Send(b, "OnGUI");
			foreach (var due in dueDestroys.Where(d => d.time <= Time.time).ToList())
			{
				dueDestroys.Remove(due);
				foreach (var t in Tree(due.target.transform)) { t.gameObject.destroyed = true; objects.Remove(t.gameObject); }
			}
			touching.RemoveWhere(p => p.Item1.gameObject.destroyed || p.Item2.gameObject.destroyed);
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				foreach (var go in objects) go.destroyed = true;
				objects.Clear();
				dueDestroys.Clear();
				touching.Clear();
				GUI.BeginFrame();
				Application.loadedLevelName = name;
				builders[name]();
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

		static void Send(Component target, string message, params object[] args)
		{
			if (target.gameObject.destroyed) return;
			var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length) return;
			try { method.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				// As the engine does, a failing message is logged and the frame goes on.
				Console.Error.WriteLine($"{target.GetType().Name}.{message}: {e.InnerException}");
			}
		}

		static void Triggers()
		{
			var colliders = objects.ToList().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Every pair with a Rigidbody on one side is treated as a trigger. Unity sends
					// trigger messages only when one of the colliders has isTrigger set.
					if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)) continue;
					bool was = touching.Contains((a, b));
					if (a.gameObject.destroyed || b.gameObject.destroyed) { touching.Remove((a, b)); continue; }
					bool now = Overlap(a, b);
					if (now == was) continue;
					if (now) touching.Add((a, b)); else touching.Remove((a, b));
					string message = now ? "OnTriggerEnter" : "OnTriggerExit";
					foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, message, b);
					foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, message, a);
				}
		}

		static bool Overlap(Collider a, Collider b)
		{
			if (a is BoxCollider && b is BoxCollider)
			{
				Vector3 d = a.transform.position - b.transform.position, sa = Half(a), sb = Half(b);
				return Math.Abs(d.x) < sa.x + sb.x && Math.Abs(d.y) < sa.y + sb.y && Math.Abs(d.z) < sa.z + sb.z;
			}
			if (a is BoxCollider) (a, b) = (b, a);
			Vector3 c = a.transform.position;
			float r = Radius(a);
			if (b is BoxCollider)
			{
				Vector3 p = b.transform.position, h = Half(b);
				Vector3 closest = new Vector3(Math.Clamp(c.x, p.x - h.x, p.x + h.x), Math.Clamp(c.y, p.y - h.y, p.y + h.y), Math.Clamp(c.z, p.z - h.z, p.z + h.z));
				return (c - closest).sqrMagnitude < r * r;
			}
			return Vector3.Distance(c, b.transform.position) < r + Radius(b);
		}

		static Vector3 Half(Collider box)
		{
			// Boxes use half the object's own localScale and ignore rotation, parent scale and
			// BoxCollider size and centre, unlike Unity's physics.
			Vector3 s = box.transform.localScale;
			return new Vector3(Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2);
		}

		static float Radius(Collider c)
		{
			Vector3 s = c.transform.localScale;
			return ((c as SphereCollider)?.radius ?? 0.5f) * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// This is fixed at 0.02 with no setter, whereas Unity lets scripts change it.
		/// </summary>
		public static float fixedDeltaTime => 0.02f;
		public static float timeScale { get; set; } = 1;
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From a up to but not b; with a &gt; b, a value between them that is never b.</summary>
		public static int Range(int a, int b) => a == b ? a : a < b ? random.Next(a, b) : random.Next(b + 1, a + 1);
	}

	public enum KeyCode { Escape, Menu }

	public static class Input
	{
		static bool down, up;
		static readonly HashSet<string> keys = new HashSet<string>();
		internal static Vector2 pressPoint;

		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; private set; }

		/// <summary>For the host: button 0 goes down at screen pixel (x, y), y from the bottom, for the next frame.</summary>
		public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0); pressPoint = new Vector2(x, y); down = true; }
		public static void Release(float x, float y) { mousePosition = new Vector3(x, y, 0); up = true; }
		/// <summary>For the host: the key ("escape" or "menu") is down for the next frame.</summary>
		public static void Key(string name) => keys.Add(name);

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKeyDown(string name) => keys.Contains(name);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString().ToLowerInvariant());

		internal static void EndFrame() { down = up = false; keys.Clear(); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// These are settable here, whereas Unity's Screen.width and Screen.height are read-only.
		/// </summary>
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
		public static int sleepTimeout { get; set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) => Engine.LoadLevel(name);
		public static void OpenURL(string url) => Engine.Event("open " + url);
		public static void Quit() { Engine.Event("quit"); Engine.QuitRequested = true; }
	}

	public static class Handheld
	{
		public static void Vibrate() => Engine.Event("vibrate");
	}
}
