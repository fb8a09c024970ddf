// Stand-in for the Unity engine (not Unity itself): the frame loop that calls the scripts, contacts
// between circle colliders, scene loading, and the engine's services. What a player would see or
// hear is printed one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>
		/// Every frame advances by this fixed 0.02 s, scaled by Time.timeScale, whereas Unity
		/// measures deltaTime from real frame times.
		/// </summary>
		public const float step = 0.02f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		internal static string levelToLoad;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			toDestroy.Clear();
			routines.Clear();
			contacts.Clear();
			Console.WriteLine("Scene: " + name);
			scenes[name]();
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			for (List<MonoBehaviour> fresh; (fresh = Scripts().FindAll(m => !m.started)).Count > 0;)
				foreach (MonoBehaviour m in fresh)
				{
					m.started = true;
					Send(m, "Start");
				}
			Physics();
			foreach (MonoBehaviour m in Scripts()) if (m.started) Send(m, "Update");
			foreach (Routine r in routines.ToList())
				if (!r.owner.gameObject || (r.wait -= Time.deltaTime) <= 0 && !Advance(r)) routines.Remove(r);
			GUI.drawn.Clear();
			foreach (MonoBehaviour m in Scripts()) if (m.started) Send(m, "OnGUI");
			GUI.touch = null;
			foreach (GameObject o in toDestroy)
			{
				o.destroyed = true;
				objects.Remove(o);
			}
			toDestroy.Clear();
			if (levelToLoad != null) LoadScene(levelToLoad);
			levelToLoad = null;
		}

		public static void Click(string name)
		{
			foreach (MonoBehaviour m in GameObject.Find(name).components.OfType<MonoBehaviour>()) Send(m, "OnMouseDown");
		}

		// For tests: the engine as a new run of the program finds it, with preferences in memory.
		public static void Reset(int seed)
		{
			Random.InitState(seed);
			PlayerPrefs.file = null;
			PlayerPrefs.values = null;
			Time.timeScale = 1;
			Input.axes.Clear();
			Input.acceleration = Vector3.zero;
			Screen.width = 1280;
			Screen.height = 720;
			quit = false;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		static List<MonoBehaviour> Scripts() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		static void Send(MonoBehaviour m, string message, object argument = null)
		{
			if (!methods.TryGetValue((m.GetType(), message), out MethodInfo method))
				methods[(m.GetType(), message)] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(m, argument == null ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + " in " + m.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		/// <summary>
		/// Unlike Unity, every collider here is a circle, and contacts are reported between any two
		/// objects even without a Rigidbody2D. Solid colliders never push each other apart, and
		/// bodies move by velocity alone, with no gravity.
		/// </summary>
		static void Physics()
		{
			foreach (Rigidbody2D body in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
				body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
			List<Collider2D> colliders = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
			HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					float reach = a.radius + b.radius;
					if (a.gameObject != b.gameObject && (a.transform.position - b.transform.position).sqrMagnitude < reach * reach)
						touching.Add((a, b));
				}
			foreach ((Collider2D a, Collider2D b) in touching.Where(p => !contacts.Contains(p)))
				Contact(a, b, a.isTrigger || b.isTrigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
			foreach ((Collider2D a, Collider2D b) in contacts.Where(p => !touching.Contains(p)))
				if (a.isTrigger || b.isTrigger) Contact(a, b, "OnTriggerExit2D");
			contacts = touching;
		}

		static void Contact(Collider2D a, Collider2D b, string message)
		{
			foreach ((Collider2D self, Collider2D other) in new[] { (a, b), (b, a) })
			{
				object argument = message == "OnCollisionEnter2D" ? new Collision2D { gameObject = other.gameObject } : other;
				if (self.gameObject)
					foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, message, argument);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Kept in memory; when the host names a file, also there as "key=value" lines, so that they
	// survive a restart as on the phone.
	public static class PlayerPrefs
	{
		public static string file;
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(file ?? ""))
				foreach (string line in File.ReadAllLines(file))
					values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
			return values;
		}

		public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { EngineLoop.levelToLoad = name; }

		public static void Quit()
		{
			Console.WriteLine("Quit");
			EngineLoop.quit = true;
		}

		public static float GetStreamProgressForLevel(string levelName) { return EngineLoop.scenes.ContainsKey(levelName) ? 1 : 0; }
	}

	public static class Handheld
	{
		public static void Vibrate() { Console.WriteLine("Vibrate"); }
	}

	// The layers' names are the project's settings, in ProjectSettings/Layers.txt: one a line, from
	// layer 0.
	public struct LayerMask
	{
		static readonly string[] names = new StreamReader(typeof(LayerMask).Assembly.GetManifestResourceStream("Layers.txt"))
			.ReadToEnd().Split('\n').Select(n => n.Trim()).ToArray();

		public static string LayerToName(int layer) { return names[layer]; }

		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}
}
