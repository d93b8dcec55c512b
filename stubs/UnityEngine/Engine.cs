// Stand-in for the engine (UnityEngine): time, input, screen, level loads, PlayerPrefs, and the
// frame driver that a host (the example) calls once a frame. Nothing is rendered: draws, sounds
// and level loads are recorded in drawn and log for the host to print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime = 1 / 60f;
		public static float time;
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool down;

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class Application {
		public static void LoadLevel(string name) => Engine.next = name;
	}

	// Kept as key=value lines in the file at path, read once per path and written on each SetInt.
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";
		private static string readFrom;
		private static Dictionary<string, int> prefs;

		private static Dictionary<string, int> Read() {
			if (readFrom != path) {
				readFrom = path;
				prefs = File.Exists(path)
					? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
			return prefs;
		}

		public static bool HasKey(string key) => Read().ContainsKey(key);
		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value) {
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Engine {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> drawn = new List<string>(), log = new List<string>();
		public static string scene;
		internal static string next;
		internal static bool clickTaken;
		internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		private static readonly HashSet<(SphereCollider, SphereCollider)> contacts = new HashSet<(SphereCollider, SphereCollider)>();

		// Replaces the scene with the one the host registered under name, then wakes its objects.
		public static void Load(string name) {
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			contacts.Clear();
			next = null;
			scene = name;
			log.Add("load " + name);
			scenes[name]();
			foreach (var c in Components()) Send(c, "Awake");
		}

		private static Component[] Components() => objects.SelectMany(o => o.components).ToArray();

		// One frame: Start where due, Update, physics and collisions, coroutines, OnGUI, then the
		// destroys and a pending level load. click presses the left button for this frame.
		public static void Frame(bool click = false) {
			Time.time += Time.deltaTime;
			Input.down = click;
			foreach (var c in Components().OfType<MonoBehaviour>())
				if (c && !c.started) {
					c.started = true;
					Send(c, "Start");
				}
			foreach (var c in Components()) if (c) Send(c, "Update");
			foreach (var b in Components().OfType<Rigidbody>()) b.transform.position += b.velocity * Time.deltaTime;
			Collide();
			foreach (var r in routines.ToArray())
				if (!r.owner) routines.Remove(r);
				else if (Time.time >= r.at) {
					routines.Remove(r);
					Step(r.owner, r.routine);
				}
			drawn.Clear();
			clickTaken = false;
			foreach (var c in Components()) if (c) Send(c, "OnGUI");
			foreach (var d in doomed.ToArray())
				if (Time.time >= d.at) {
					doomed.Remove(d);
					d.obj.destroyed = true;
					if (d.obj is GameObject g) objects.Remove(g);
				}
			if (next != null) Load(next);
		}

		// OnCollisionEnter reaches both objects in the first frame that their spheres overlap.
		private static void Collide() {
			var all = Components().OfType<SphereCollider>().ToArray();
			for (var i = 0; i < all.Length; i++)
				for (var j = i + 1; j < all.Length; j++) {
					var (a, b) = (all[i], all[j]);
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) contacts.Remove((a, b));
					else if (contacts.Add((a, b))) {
						Hit(a, b);
						Hit(b, a);
					}
				}
		}

		private static void Hit(SphereCollider a, SphereCollider b) {
			foreach (var c in a.gameObject.components.ToArray()) Send(c, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
		}

		// Runs a coroutine to its next yield; WaitForSeconds delays the next step.
		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		// Calls a script's message by name, as the engine does; one returning IEnumerator runs as a coroutine.
		internal static bool Send(Component c, string message, object value = null) {
			var m = c is MonoBehaviour ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (m == null) return false;
			var p = m.GetParameters();
			var args = p.Length == 0 ? null : new[] { value is IConvertible ? Convert.ChangeType(value, p[0].ParameterType) : value };
			if (m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
			return true;
		}
	}
}
