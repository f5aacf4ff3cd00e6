using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out each scene that the scripts expect, in place of the scene files: objects named as the
/// scripts find them, with the components they fetch, and each script's public fields filled as a
/// scene file would. Objects that a script finds are laid before that script.
/// </summary>
public static class scenes {

	// The scene's objects by name; a later object takes over the name of an earlier one.
	public static Dictionary<string, GameObject> objs = new Dictionary<string, GameObject> ();

	// Each floor's height, which is the height of that floor's walker spawner.
	static float[] heights = { 4.45f, 10.88f, 17.35f, 23.8f, 30.25f, 36.7f, 43.1f, 49.45f };

	public static void title () {
		begin ("title");
		lay ("mask_stage");
		add<start_btn> ("start_btn").bgm_Snd.Play ();
		lay ("continue_btn");
		add<etc01_btn> ("etc01");
		lay ("etc02");
		lay ("etc03");
		lay ("etc04");
		lay ("bba_title");
		add<title_cunout> ("title_cunout");
	}

	public static void stage_move () {
		begin ("stage_move");
		lay ("Level").AddComponent<Image> ();
		lay ("floor").AddComponent<Image> ();
		lay ("run_btn");
		lay ("counter").AddComponent<SpriteRenderer> ();
		for (int i = 1; i <= 4; i++) {
			lay ("time0" + i).AddComponent<SpriteRenderer> ();
		}
		lay ("coron");
		lay ("mask_stage");
		lay ("mainCamera");
		for (int i = 1; i <= 15; i++) {
			GameObject bba = lay ("bba" + i.ToString ("00"));
			bba.AddComponent<SpriteRenderer> ();
			bba.AddComponent<Collider2D> ();
			bba.tag = "bba";
			bba.transform.position = new Vector3 (-4, heights[0], 0);
		}
		for (int i = 1; i <= 8; i++) {
			lay ("floor0" + i + "_base").SetActive (i == 1);
		}
		// bba_dash finds "floor" and "Level" before game_cutin's Start hides them
		add<bba_dash> ("bba_dash");
		add<game_cutin> ("game_cutin");
		add<countdown> ("countdown");
		game_timer timer = add<game_timer> ("game_timer");
		for (int i = 0; i < 10; i++) {
			timer.num[i] = new Sprite (i.ToString ());
		}
		spawner<man_create01, man01_move, man01_attach> ("man_create01", "man01");
		spawner<man_create02, man02_move, man02_attach> ("man_create02", "man02");
		spawner<man_create03, man01_move, man01_attach> ("man_create03", "man01");
		spawner<man_create04, man02_move, man02_attach> ("man_create04", "man02");
		spawner<man_create05, man01_move, man01_attach> ("man_create05", "man01");
		spawner<man_create06, man02_move, man02_attach> ("man_create06", "man02");
		spawner<man_create07, man01_move, man01_attach> ("man_create07", "man01");
		spawner<man_create08, man02_move, man02_attach> ("man_create08", "man02");
	}

	public static void ending () {
		begin ("ending");
		add<title_btn> ("menu_btn").bgm_Snd.Play ();
		foreach (FieldInfo f in typeof (ending_controll).GetFields ()) {
			if (f.FieldType == typeof (GameObject) && f.Name != "menu_btn") lay (f.Name);
		}
		for (int i = 1; i <= 3; i++) {
			objs["scn03_boy0" + i].AddComponent<Animator> ();
		}
		add<ending_controll> ("ending_controll");
		GameObject fade = lay ("fade_panel");
		fade.AddComponent<Image> ();
		fade.AddComponent<Fade_inout> ();
	}

	// The stage's character: the one of Inisial.level.
	public static Transform bba { get { return objs["bba" + Inisial.level.ToString ("00")].transform; } }

	// The walkers out on the stairs.
	public static List<GameObject> walkers () {
		List<GameObject> found = new List<GameObject> ();
		foreach (man01_move m in Object.FindObjectsOfType<man01_move> ()) found.Add (m.gameObject);
		foreach (man02_move m in Object.FindObjectsOfType<man02_move> ()) found.Add (m.gameObject);
		return found;
	}

	// The stairs are the scene's: keeps the stage's character at its floor's height.
	public static void stairs () {
		if (Application.loadedLevelName != "stage_move") return;
		bba.position = new Vector3 (bba.position.x, heights[Inisial.floor - 1], bba.position.z);
	}

	static void begin (string scene) {
		Engine.Load (scene);
		objs.Clear ();
	}

	static GameObject lay (string name) {
		GameObject obj = new GameObject (name);
		objs[name] = obj;
		return obj;
	}

	static T add<T> (string name) where T : MonoBehaviour, new() {
		return fill (lay (name).AddComponent<T> ());
	}

	// Three hidden walker prefabs, named as the spawner's fields, then the spawner.
	static void spawner<S, M, A> (string name, string prefab) where S : MonoBehaviour, new() where M : MonoBehaviour, new() where A : MonoBehaviour, new() {
		for (int i = 1; i <= 3; i++) {
			GameObject man = lay (prefab + "_0" + i);
			man.AddComponent<SpriteRenderer> ();
			man.AddComponent<Animator> ();
			man.AddComponent<Collider2D> ();
			man.AddComponent<M> ();
			A attach = man.AddComponent<A> ();
			typeof (A).GetField ("man").SetValue (attach, man);
			fill (attach);
			man.SetActive (false);
		}
		add<S> (name);
	}

	// Empty public fields get the scene's object of the field's name, or a blank sprite or a
	// sound named after the field.
	static T fill<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo f in typeof (T).GetFields ()) {
			if (f.GetValue (script) != null) continue;
			if (f.FieldType == typeof (GameObject) && objs.TryGetValue (f.Name, out GameObject obj)) {
				f.SetValue (script, obj);
			} else if (f.FieldType == typeof (Sprite)) {
				f.SetValue (script, new Sprite (f.Name));
			} else if (f.FieldType == typeof (AudioSource)) {
				f.SetValue (script, new GameObject (f.Name).AddComponent<AudioSource> ());
			}
		}
		return script;
	}
}
