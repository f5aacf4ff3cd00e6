using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game as its host would: lays out each scene that the scripts load, runs its frames
/// and presses the buttons as a player would, printing what happens.
/// dotnet run --project example -- [scene] [level] [taps per second]
/// </summary>
public static class Program {

	public static void Main (string[] args) {
		string scene = args.Length > 0 ? args[0] : "title";
		Inisial.level = args.Length > 1 ? int.Parse (args[1]) : 1;
		float taps = args.Length > 2 ? float.Parse (args[2], CultureInfo.InvariantCulture) : 10;
		Engine.Load (scene);
		while (true) {
			scene = Application.loadedLevelName;
			Console.WriteLine ("scene: " + scene);
			if (scene == "title") {
				scenes.title ();
			} else if (scene == "stage_move") {
				scenes.stage_move ();
			} else if (scene == "ending") {
				scenes.ending ();
			} else {
				Console.WriteLine ("no script of this code runs in " + scene + ": the example ends here");
				return;
			}
			play (scene, taps);
		}
	}

	// Runs the scene's frames until it loads another.
	static void play (string scene, float taps) {
		bool pressed = false;
		float tap_time = 0;
		for (int frame = 1; ; frame++) {
			scenes.stairs ();
			if (!Engine.Frame ()) return;
			if (frame % 60 == 0) status (scene, frame / 60);
			// the title: the store page once, then start, once the menu shows
			if (scene == "title" && !pressed && scenes.objs["start_btn"].activeSelf) {
				scenes.objs["etc01"].GetComponent<etc01_btn> ().Btn_Touch ();
				scenes.objs["start_btn"].GetComponent<start_btn> ().Btn_Touch ();
				pressed = true;
			}
			// the stage: the run button at the given rate while it shows
			if (scene == "stage_move" && taps > 0 && scenes.objs["run_btn"].activeSelf) {
				for (tap_time += Time.deltaTime; tap_time >= 1 / taps; tap_time -= 1 / taps) {
					scenes.objs["bba_dash"].GetComponent<bba_dash> ().Btn_Touch ();
				}
			}
			// the ending: the menu button once it shows
			if (scene == "ending" && !pressed && scenes.objs["menu_btn"].activeSelf) {
				scenes.objs["menu_btn"].GetComponent<title_btn> ().Btn_Touch ();
				pressed = true;
			}
		}
	}

	static void status (string scene, int second) {
		string line = second + "s " + scene + "  level " + Inisial.level + "  floor " + Inisial.floor;
		if (scene == "stage_move") {
			line += "  x " + scenes.bba.position.x.ToString ("0.0", CultureInfo.InvariantCulture) + "  clock " + digit ("time01") + digit ("time02") + ":" + digit ("time03") + digit ("time04") + "  walkers " + scenes.walkers ().Count;
		}
		Console.WriteLine (line);
	}

	static string digit (string name) {
		return scenes.objs[name].GetComponent<SpriteRenderer> ().sprite.name;
	}
}
