// Stand-in for the Unity engine (not Unity's code): the frame loop that Unity runs, and Time,
// Random and Application. Engine is this stand-in's own: the host (example/) opens scenes with
// Engine.Load and runs them with Engine.Frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		// The scene's objects, in the order they were created.
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string next_scene;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		// The last URL that Application.OpenURL was asked to open.
		public static string opened_url;

		// Ends the scene and opens an empty one by that name, for the host to lay out.
		public static void Load (string name) {
			objects.Clear ();
			touching.Clear ();
			next_scene = null;
			Application.loadedLevelName = name;
		}

		// Runs one frame as Unity does; false once the frame has ended the scene (LoadLevel).
		public static bool Frame () {
			foreach (MonoBehaviour s in scripts ()) {
				if (s.gameObject.live && !s.awoken) {
					s.awoken = true;
					send (s, "Awake");
				}
			}
			foreach (MonoBehaviour s in scripts ()) {
				if (s.gameObject.live && s.enabled && !s.started) {
					s.started = true;
					send (s, "Start");
				}
			}
			contacts ();
			foreach (MonoBehaviour s in scripts ()) {
				if (s.gameObject.live && s.enabled) send (s, "Update");
			}
			objects.RemoveAll (obj => obj.destroyed);
			if (next_scene == null) return true;
			Load (next_scene);
			return false;
		}

		static List<MonoBehaviour> scripts () {
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject obj in objects) {
				foreach (Component c in obj.components) {
					if (c is MonoBehaviour s) found.Add (s);
				}
			}
			return found;
		}

		static void send (MonoBehaviour s, string message, params object[] args) {
			if (!messages.TryGetValue ((s.GetType (), message), out MethodInfo method)) {
				method = s.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[(s.GetType (), message)] = method;
			}
			method?.Invoke (s, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// The only physics: active objects with a Collider2D touch within 1 unit on x and on y, and
		// each one's scripts hear of it once, again only after they have parted.
		static void contacts () {
			List<GameObject> bodies = objects.FindAll (obj => obj.live && obj.GetComponent<Collider2D> () != null);
			touching.RemoveWhere (pair => !bodies.Contains (pair.Item1) || !bodies.Contains (pair.Item2) || !near (pair.Item1, pair.Item2));
			for (int i = 0; i < bodies.Count; i++) {
				for (int j = i + 1; j < bodies.Count; j++) {
					GameObject a = bodies[i];
					GameObject b = bodies[j];
					if (!near (a, b) || !touching.Add ((a, b))) continue;
					enter (a, b);
					enter (b, a);
				}
			}
		}

		static void enter (GameObject obj, GameObject other) {
			foreach (Component c in obj.components.ToArray ()) {
				if (c is MonoBehaviour s) send (s, "OnTriggerEnter2D", other.GetComponent<Collider2D> ());
			}
		}

		static bool near (GameObject a, GameObject b) {
			Vector3 p = a.transform.position;
			Vector3 q = b.transform.position;
			return Math.Abs (p.x - q.x) <= 1 && Math.Abs (p.y - q.y) <= 1;
		}
	}

	public static class Time {
		// A fixed 60 frames a second.
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Random {

		static System.Random random = new System.Random ();

		public static void InitState (int seed) {
			random = new System.Random (seed);
		}

		// The upper bound is excluded, as in Unity's int Range.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Application {

		public static string loadedLevelName { get; internal set; }

		// The scene ends at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.next_scene = name;
		}

		// Opens nothing here: keeps and prints the URL.
		public static void OpenURL (string url) {
			Engine.opened_url = url;
			Console.WriteLine ("  url: " + url);
		}
	}
}
