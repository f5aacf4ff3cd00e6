// Stand-in for the Unity engine (not Unity's code): components, with only the members the game's
// scripts call. No renderer: sprites are blank named placeholders, and sounds only print their name.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	// Engine.Frame sends Awake, Start, Update and OnTriggerEnter2D to the scripts.
	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		internal override Component copy () {
			MonoBehaviour c = (MonoBehaviour)base.copy ();
			c.awoken = false;
			c.started = false;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
	}

	public class Collider2D : Behaviour {
	}

	// A blank placeholder: no art, only its name.
	public class Sprite : Object {
		public Sprite (string name) {
			this.name = name;
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite { get; set; }
		public int sortingOrder { get; set; }
	}

	// No sound: Play and Stop print the name of the sound's object.
	public class AudioSource : Behaviour {

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Console.WriteLine ("  sound: " + gameObject.name);
		}

		public void Stop () {
			isPlaying = false;
			Console.WriteLine ("  sound stopped: " + gameObject.name);
		}
	}

	public class Animator : Behaviour {

		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		internal override Component copy () {
			Animator c = (Animator)base.copy ();
			c.bools = new Dictionary<string, bool> (bools);
			return c;
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color (1, 1, 1, 1);
	}
}
