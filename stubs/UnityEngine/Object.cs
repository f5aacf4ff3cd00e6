// Stand-in for the Unity engine (not Unity's code): Object and GameObject, with only the members
// the game's scripts call, and AddComponent and FindObjectsOfType for the example's scene layouts.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name { get; set; }

		// Clones the object with its components; only GameObjects are cloned in this game.
		public static Object Instantiate (Object original) {
			return ((GameObject)original).clone ();
		}

		// The object leaves the scene at the end of the frame.
		public static void Destroy (Object obj) {
			((GameObject)obj).destroyed = true;
		}

		// Components of type T on active objects (or on all, with includeInactive), in the order the
		// objects were created.
		public static T[] FindObjectsOfType<T> (bool includeInactive = false) where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject obj in Engine.objects) {
				T c = obj.GetComponent<T> ();
				if (c != null && !obj.destroyed && (obj.live || includeInactive)) found.Add (c);
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object {

		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public string tag { get; set; } = "Untagged";
		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool live { get { return active && !destroyed; } }

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T found) return found;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Active objects only, as in Unity.
		public static GameObject Find (string name) {
			foreach (GameObject obj in Engine.objects) {
				if (obj.live && obj.name == name) return obj;
			}
			return null;
		}

		// The clone's components point at the clone wherever the original's pointed at the original.
		internal GameObject clone () {
			GameObject copy = new GameObject (name + "(Clone)");
			copy.components.Clear ();
			copy.tag = tag;
			copy.active = active;
			Dictionary<object, object> to_copy = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			to_copy[this] = copy;
			foreach (Component c in components) {
				Component c2 = c.copy ();
				c2.gameObject = copy;
				copy.components.Add (c2);
				to_copy[c] = c2;
			}
			foreach (Component c2 in copy.components) {
				for (System.Type t = c2.GetType (); t != typeof (Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue (c2);
						if (value != null && to_copy.TryGetValue (value, out object mapped)) f.SetValue (c2, mapped);
					}
				}
			}
			return copy;
		}
	}
}
