// Stand-in for the Unity engine's player loop and its static services (Time, Input, Application,
// Debug, Screen, RenderSettings). One scene at a time, built by the builder the host registered;
// a frame is 0.02 s of real time and 0.02 x Time.timeScale of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float Step = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static List<Component> toAwake;
		internal static int loaded = -1, pendingLoad = -1, frame;
		internal static float time, fixedTime;
		internal static bool inFixed;
		/// <summary>Set by Application.Quit: the host stops after this frame.</summary>
		public static bool quit;
		/// <summary>Exceptions thrown by scripts; like Unity, the frame goes on after one.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator it; public object wait; public float wake; public int frame; }
		internal class Invoke { public MonoBehaviour owner; public string method; public float next, rate; }
		internal class Anim { public Func<float, bool> step; public bool real; }
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		static readonly List<(Object obj, float when)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(object, string), Anim> anims = new Dictionary<(object, string), Anim>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Clears the world and the engine's static state; the seed makes Random repeatable.</summary>
		public static void Reset(int seed)
		{
			Clear();
			scenes.Clear();
			errors.Clear();
			loaded = pendingLoad = -1;
			time = fixedTime = 0;
			frame = 0;
			quit = false;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
			Physics.Reset();
			PlayerPrefs.values = null;
			GoogleAnalytics.instance = null;
			Random.rng = new System.Random(seed);
		}

		/// <summary>Destroys the scene and builds the one at index, waking its objects afterwards, as a loaded scene.</summary>
		public static void Load(int index)
		{
			Clear();
			loaded = index;
			iTween.added = false;
			iTween.fade = 0;
			toAwake = new List<Component>();
			scenes[index].build();
			var woken = toAwake;
			toAwake = null;
			foreach (var c in woken) Awaken(c);
		}

		/// <summary>Destroys the scene's objects and drops what ran on them.</summary>
		static void Clear()
		{
			foreach (var g in scene.ToList()) Destroy(g);
			routines.Clear(); invokes.Clear(); destroys.Clear(); anims.Clear();
		}

		/// <summary>The scene's objects, prefabs left out.</summary>
		internal static IEnumerable<GameObject> Live => scene.Where(g => !g.prefab);

		internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

		internal static void Awaken(Component c)
		{
			if (toAwake != null) { toAwake.Add(c); return; }
			if (c.gameObject.prefab || c.destroyed || !(c is Behaviour b)) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled) Call(b, "OnEnable", null);
		}

		/// <summary>Marks the object and its children as a prefab: out of the scene, not found, not updated.</summary>
		public static void Prefab(GameObject go)
		{
			go.prefab = true;
			foreach (var t in go.transform.children) Prefab(t.gameObject);
		}

		internal static object Call(Component c, string name, object[] args)
		{
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			if (m == null) return null;
			try
			{
				var ps = m.GetParameters();
				object arg = args?[0];
				if (ps.Length == 1 && arg is string text && ps[0].ParameterType != typeof(string)) arg = Convert.ChangeType(text, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
				var result = m.Invoke(c, ps.Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
				return result;
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			var r = new Routine { owner = owner, it = it };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			try { if (!r.it.MoveNext()) return false; }
			catch (Exception e) { Report(e); return false; }
			r.wait = r.it.Current;
			r.frame = frame;
			if (r.wait is WaitForSeconds w) r.wake = time + w.seconds;
			return true;
		}

		internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine) =>
			routines.RemoveAll(r => r.owner == owner && (routine == null || r.it == routine));

		/// <summary>Moves a value over time: step gets the seconds passed and returns false when done. A new one on the same key replaces it.</summary>
		internal static void Animate(object target, string kind, bool realTime, Func<float, bool> step) => anims[(target, kind)] = new Anim { step = step, real = realTime };

		internal static void Destroy(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (var t in g.transform.children.ToList()) Destroy(t.gameObject);
				foreach (var c in g.components) c.destroyed = true;
				g.destroyed = true;
				scene.Remove(g);
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		internal static void DestroyLater(Object obj, float t) => destroys.Add((obj, time + t));

		static IEnumerable<Behaviour> Behaviours() => Live.ToList().SelectMany(g => g.components.ToList()).OfType<Behaviour>();

		/// <summary>One frame: Start, FixedUpdate with the physics step, Update, coroutines, invokes, delayed destroys, tweens.</summary>
		public static void Frame()
		{
			frame++;
			float dt = Step * Time.timeScale;
			time += dt;
			foreach (var b in Behaviours().Where(b => b.enabled && !b.started && !b.destroyed))
			{
				b.started = true;
				Call(b, "Start", null);
			}
			for (; fixedTime + Step <= time + 1e-5f; fixedTime += Step)
			{
				inFixed = true;
				foreach (var b in Behaviours().Where(b => b.enabled && b.started && !b.destroyed)) Call(b, "FixedUpdate", null);
				Physics.Simulate();
				inFixed = false;
			}
			foreach (var b in Behaviours().Where(b => b.enabled && b.started && !b.destroyed)) Call(b, "Update", null);
			foreach (var r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				if (r.owner.destroyed) { routines.Remove(r); continue; }
				bool ready = r.frame < frame && (r.wait is WaitForSeconds ? time >= r.wake - 1e-5f : !(r.wait is WWW w) || w.isDone);
				if (ready && !Advance(r)) routines.Remove(r);
			}
			foreach (var i in invokes.ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (time < i.next - 1e-5f) continue;
				if (i.rate > 0) i.next += i.rate; else invokes.Remove(i);
				Call(i.owner, i.method, null);
			}
			foreach (var d in destroys.Where(d => time >= d.when - 1e-5f).ToList())
			{
				destroys.Remove(d);
				Destroy(d.obj);
			}
			foreach (var a in anims.ToList())
				if (!a.Value.step(a.Value.real ? Step : dt) && anims.TryGetValue(a.Key, out var now) && now == a.Value) anims.Remove(a.Key);
			Input.keys.Clear();
			Input.keys.UnionWith(Input.pressed);
			Input.pressed.Clear();
			if (pendingLoad >= 0) { Load(pendingLoad); pendingLoad = -1; }
		}

		/// <summary>Runs frames for that many seconds of game time (of real time while time stands still).</summary>
		public static void Run(float seconds)
		{
			float game = 0, real = 0;
			while (!quit && game < seconds - 1e-4f && !(Time.timeScale == 0 && real >= seconds - 1e-4f))
			{
				float scale = Time.timeScale;
				Frame();
				game += Step * scale;
				real += Step;
			}
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		/// <summary>0.02 in FixedUpdate, else the frame's game time.</summary>
		public static float deltaTime => Engine.inFixed ? Engine.Step : Engine.Step * timeScale;
		internal static float time => Engine.time;
	}

	public enum KeyCode { Escape, Menu }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		/// <summary>The accelerometer: what the player's last tilt set.</summary>
		public static Vector3 acceleration { get; set; }
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		/// <summary>The player presses the key: GetKeyDown is true during the next frame.</summary>
		public static void Press(KeyCode key) => pressed.Add(key);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;
		public static int targetFrameRate { get; set; }
		public static void LoadLevel(int index) => Engine.pendingLoad = index;
		public static void LoadLevel(string name) => Engine.pendingLoad = Engine.IndexOf(name);
		public static void Quit() => Engine.quit = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class RenderSettings
	{
		public static Color fogColor { get; set; }
		public static float fogEndDistance { get; set; }
	}
}
