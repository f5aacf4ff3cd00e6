using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share Inisial's static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test opens scenes from the example's own layouts and runs them on the stand-in's frames,
/// as the example does.
/// </summary>
public class game_test {

	// Inisial's starting values, taken before any test runs
	static FieldInfo[] fields = typeof (Inisial).GetFields ();
	static object[] start = Array.ConvertAll (fields, f => f.GetValue (null));

	public game_test () {
		for (int i = 0; i < fields.Length; i++) fields[i].SetValue (null, start[i]);
		UnityEngine.Random.InitState (1);
	}

	protected static GameObject obj (string name) {
		return scenes.objs[name];
	}

	protected static bba_dash dash { get { return obj ("bba_dash").GetComponent<bba_dash> (); } }
	protected static Transform bba { get { return scenes.bba; } }

	// Runs frames; false once the scene has ended.
	protected static bool run (int frames) {
		for (int i = 0; i < frames; i++) {
			scenes.stairs ();
			if (!Engine.Frame ()) return false;
		}
		return true;
	}

	// Runs frames until done, at most max, and tells how many it took.
	protected static int run_until (Func<bool> done, int max = 600) {
		for (int i = 1; i <= max; i++) {
			run (1);
			if (done ()) return i;
		}
		Assert.Fail ("not done in " + max + " frames");
		return 0;
	}

	protected static int run_to_scene_end () {
		string scene = Application.loadedLevelName;
		return run_until (() => Application.loadedLevelName != scene, 4000);
	}

	// From the countdown's end, one tap a frame up to floor 8.
	protected static void climb () {
		run_until (() => Inisial.game_start == 2);
		run_until (() => { dash.Btn_Touch (); return Inisial.floor == 8; });
	}

	protected static List<GameObject> walkers () {
		return scenes.walkers ();
	}

	protected static int order (GameObject obj) {
		return obj.GetComponent<SpriteRenderer> ().sortingOrder;
	}
}
