/*
 * Checks the stage_move walker spawners: which sorting orders they send on each floor, how walkers
 * cross and descend then leave, and how a bump by the character screams or, at level 12, removes
 * the walker. Walkers are picked out by sorting order, and touch puts the character on one for a
 * single frame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class walker_test : game_test {

	// Brings the character to the walker on the character's own floor, for one frame.
	static void touch (GameObject walker) {
		bba.position = new Vector3 (walker.transform.position.x, bba.position.y, 0);
		run (1);
	}

	static GameObject first_walker (int sorting_order) {
		// Takes the first listed walker with that sorting order; First throws if none is out.
		return walkers ().First (w => order (w) == sorting_order);
	}

	// Walker objects out of sight: the 24 prefabs, and any clone left hidden.
	static int hidden () {
		// The true argument includes inactive objects, so active walkers are subtracted to leave
		// only the hidden ones.
		return Object.FindObjectsOfType<man01_move> (true).Length + Object.FindObjectsOfType<man02_move> (true).Length - walkers ().Count;
	}

	[Fact]
	public void spawners_01_and_02_send_a_walker_at_once_then_every_man_second () {
		scenes.stage_move ();
		run (1);
		List<GameObject> out_now = walkers ();
		// The first frame sends one walker of order 15 starting at x 16 and one of order 13
		// starting at x -10.
		Assert.Equal (new[] { "15 x 16 y 4.45", "13 x -10 y 10.88" }, out_now.Select (w => order (w) + " x " + w.transform.position.x + " y " + w.transform.position.y));
		run (117);
		Assert.Equal (2, walkers ().Count);
		run (5);
		// Five frames later three new walkers appear, of orders 11, 13 and 15.
		Assert.Equal (new[] { 11, 13, 15 }, walkers ().Except (out_now).Select (order).OrderBy (o => o));
	}

	[Fact]
	public void each_spawner_serves_its_floors_and_none_after_the_goal () {
		// Sorting orders of the new walkers expected per floor, floor 1 first; higher floors get
		// lower orders.
		string[] orders_by_floor = { "11 13 15", "9 11 13 15", "7 9 11 13", "5 7 9 11", "3 5 7 9", "1 3 5 7", "1 3 5", "1 3" };
		for (int floor = 1; floor <= 8; floor++) {
			scenes.stage_move ();
			run (1);
			Inisial.floor = floor;
			List<GameObject> out_before = walkers ();
			run (125);
			Assert.Equal (orders_by_floor[floor - 1], string.Join (" ", walkers ().Except (out_before).Select (order).OrderBy (o => o)));
			Assert.Equal (24, hidden ());
		}
		scenes.stage_move ();
		run (1);
		Inisial.game_goal = 1;
		run (125);
		// With game_goal set, even the two walkers from the first frame are gone and none spawn.
		Assert.Empty (walkers ());
	}

	[Fact]
	public void walkers_cross_their_floor_down_the_stairs_and_leave () {
		scenes.stage_move ();
		run (1);
		GameObject man01 = first_walker (15);
		GameObject man02 = first_walker (13);
		run (1);
		// Each walker moves 0.1 in x per frame, man01 leftward and man02 rightward.
		Assert.Equal (15.9f, man01.transform.position.x, 4);
		Assert.Equal (-9.9f, man02.transform.position.x, 4);
		run (230);
		// one floor down across the stairs: 11.65 and 12.1 units of x, yspeed down each xspeed step
		Assert.Equal (4.45f - 117 * Inisial.yspeed, man01.transform.position.y, 1);
		Assert.Contains (man01, walkers ());
		run (10);
		// man01 is gone within ten more frames, at x -8 or less.
		Assert.DoesNotContain (man01, walkers ());
		Assert.True (man01.transform.position.x <= -8);
		run (20);
		Assert.DoesNotContain (man02, walkers ());
		Assert.True (man02.transform.position.x >= 16);
		Assert.Equal (10.88f - 121 * Inisial.yspeed, man02.transform.position.y, 1);
		Assert.NotEmpty (walkers ());
		Inisial.game_goal = 1;
		run (1);
		Assert.Empty (walkers ());
	}

	[Fact]
	public void a_bumped_walker_screams_floats_up_and_leaves_once () {
		scenes.stage_move ();
		run (1);
		GameObject walker = first_walker (15);
		man01_attach attach = walker.GetComponent<man01_attach> ();
		run (1);
		touch (walker);
		// the first clone still carries the prefab's own tag
		Assert.True (attach.scream03_sound.isPlaying);
		Assert.True (walker.GetComponent<Animator> ().GetBool ("attach_flg"));
		float y = walker.transform.position.y;
		attach.scream03_sound.Stop ();
		// Moving away and back touches the walker again; it does not scream again, and its y has
		// risen attach_yspeed in each of the two frames.
		bba.position = new Vector3 (-4, bba.position.y, 0);
		run (1);
		touch (walker);
		Assert.False (attach.scream03_sound.isPlaying);
		Assert.Equal (y + 2 * Inisial.attach_yspeed, walker.transform.position.y, 3);
		run (47);
		Assert.Contains (walker, walkers ());
		run (3);
		// It is still listed 49 frames after the first touch and gone three frames later, above y
		// 19.45.
		Assert.DoesNotContain (walker, walkers ());
		Assert.True (walker.transform.position.y > 4.45f + 15);
	}

	/// <summary>
	/// Rows pair a walker's sorting order with a floor: order 13 on floor 1 and 15 on floor 2 stay
	/// silent, the tag picks the scream, and level 12 plays suck_sound.
	/// </summary>
	[Theory]
	[InlineData (1, 1, 13, "man01", "none")]
	[InlineData (1, 2, 15, "man01", "none")]
	[InlineData (1, 1, 15, "man01", "scream01_sound")]
	[InlineData (1, 1, 15, "man02", "scream02_sound")]
	[InlineData (1, 2, 13, "man02", "scream02_sound")]
	[InlineData (1, 2, 13, "Untagged", "scream03_sound")]
	[InlineData (12, 1, 15, "man01", "suck_sound")]
	[InlineData (12, 2, 13, "man01", "suck_sound")]
	public void bumps_follow_the_floor_the_tag_and_the_level (int level, int floor, int sorting_order, string tag, string heard) {
		Inisial.level = level;
		scenes.stage_move ();
		run (1);
		Inisial.floor = floor;
		GameObject walker = first_walker (sorting_order);
		walker.tag = tag;
		// on the character's floor, whichever floor its spawner serves
		scenes.stairs ();
		walker.transform.position = new Vector3 (walker.transform.position.x, bba.position.y, 0);
		touch (walker);
		List<string> sounds = new List<string> ();
		foreach (AudioSource s in UnityEngine.Object.FindObjectsOfType<AudioSource> ()) {
			// Sources on objects whose name ends in Snd are left out, so only bump sounds are
			// compared.
			if (s.isPlaying && !s.gameObject.name.EndsWith ("Snd")) sounds.Add (s.gameObject.name);
		}
		Assert.Equal (heard, sounds.Count == 0 ? "none" : string.Join (" ", sounds));
		// The walker stays active unless it was sucked in.
		Assert.Equal (heard != "suck_sound", walker.activeSelf);
	}
}
