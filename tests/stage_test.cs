/*
 * Runs the stage from the example's layout and checks each part of a climb: the level's character
 * and music, the cut-in and countdown, taps that walk the character and turn it at each floor's
 * end, the clock running down and out, the goal run into the next scene, and a fresh climb after
 * earlier games.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class stage_test : game_test {

	static string[] hud = { "run_btn", "floor", "Level", "counter", "time01", "time02", "time03", "time04", "coron" };

	static void hud_shown (bool shown) {
		foreach (string name in hud) Assert.Equal (shown, obj (name).activeSelf);
	}

	/// <summary>
	/// Names of the four digit sprites, which stage_move names "0" to "9", so "6000" reads 60.00
	/// seconds.
	/// </summary>
	static string clock () {
		string digits = "";
		for (int i = 1; i <= 4; i++) digits += obj ("time0" + i).GetComponent<SpriteRenderer> ().sprite.name;
		return digits;
	}

	[Fact]
	public void each_level_shows_only_its_character_and_plays_its_music () {
		for (int level = 1; level <= 15; level++) {
			Inisial.level = level;
			scenes.stage_move ();
			run (1);
			for (int i = 1; i <= 15; i++) Assert.Equal (i == level, obj ("bba" + i.ToString ("00")).activeSelf);
			Assert.Equal (15, order (bba.gameObject));
			Assert.Equal ("level" + level.ToString ("00"), obj ("Level").GetComponent<Image> ().sprite.name);
			Assert.Equal ("floor01", obj ("floor").GetComponent<Image> ().sprite.name);
			// Levels 1 to 11 play bgm_Snd and levels 12 to 15 play last_Snd.
			Assert.Equal (level < 12, dash.bgm_Snd.isPlaying);
			Assert.Equal (level >= 12, dash.last_Snd.isPlaying);
		}
	}

	[Fact]
	public void cut_in_grows_the_mask_then_shows_the_hud_and_starts_the_countdown () {
		scenes.stage_move ();
		game_cutin cutin = obj ("game_cutin").GetComponent<game_cutin> ();
		run (1);
		Assert.Equal (1.11f, obj ("mask_stage").transform.localScale.x, 3);
		hud_shown (false);
		// 31 frames after the first frame, the mask has grown from 1.11 to at least 25 and the
		// countdown begins.
		Assert.Equal (31, run_until (() => Inisial.game_start == 1));
		Assert.True (obj ("mask_stage").transform.localScale.x >= 25);
		hud_shown (true);
		Assert.True (cutin.count_Snd.isPlaying);
	}

	[Fact]
	public void countdown_shows_3_2_1_then_starts_the_climb () {
		scenes.stage_move ();
		run_until (() => Inisial.game_start == 1);
		GameObject counter = obj ("counter");
		string[] shown = new string[251];
		// shown[i] is the state i frames after game_start turned 1; each digit holds about 60
		// frames, and by 245 the counter is hidden and the climb has begun.
		for (int i = 1; i <= 250; i++) {
			run (1);
			shown[i] = (counter.activeSelf ? counter.GetComponent<SpriteRenderer> ().sprite.name : "hidden") + " " + Inisial.game_start;
		}
		Assert.Equal ("cnt03 1", shown[115]);
		Assert.Equal ("cnt02 1", shown[125]);
		Assert.Equal ("cnt02 1", shown[175]);
		Assert.Equal ("cnt01 1", shown[185]);
		Assert.Equal ("cnt01 1", shown[235]);
		Assert.Equal ("hidden 2", shown[245]);
	}

	[Fact]
	public void taps_climb_a_floor_at_each_end_with_the_camera_on_the_character () {
		scenes.stage_move ();
		run_until (() => Inisial.game_start == 1);
		// A tap before the countdown ends moves nothing.
		dash.Btn_Touch ();
		Assert.Equal (-4f, bba.position.x);
		run_until (() => Inisial.game_start == 2);
		Transform cam = obj ("mainCamera").transform;
		List<string> turns = new List<string> ();
		while (Inisial.floor < 8) {
			Assert.Equal (bba.position.x, cam.position.x);
			Assert.Equal (bba.position.y + 2, cam.position.y, 4);
			int floor = Inisial.floor;
			float x = bba.position.x;
			Assert.Equal (floor > 1, dash.floor_Snd.isPlaying);
			dash.Btn_Touch ();
			// Odd floors walk right and even ones left, half a unit a tap, even on the tap that
			// turns to the next floor.
			Assert.Equal (x + (floor % 2 == 1 ? Inisial.bba_xspeed : -Inisial.bba_xspeed), bba.position.x, 4);
			if (Inisial.floor != floor) {
				turns.Add (floor + ">" + Inisial.floor + " x " + bba.position.x + " order " + order (bba.gameObject) + " facing " + bba.localScale.x
					+ " " + obj ("floor").GetComponent<Image> ().sprite.name + " " + obj ("floor0" + Inisial.floor + "_base").activeSelf);
			}
			run (1);
		}
		// Each turn at x 11 or -4 (15 units, 30 taps) lowers the sorting order by 2 and flips the
		// facing; the turn onto floor 8 comes at x 10 and keeps both.
		Assert.Equal (new[] {
			"1>2 x 11 order 13 facing -1 floor02 True",
			"2>3 x -4 order 11 facing 1 floor03 True",
			"3>4 x 11 order 9 facing -1 floor04 True",
			"4>5 x -4 order 7 facing 1 floor05 True",
			"5>6 x 11 order 5 facing -1 floor06 True",
			"6>7 x -4 order 3 facing 1 floor07 True",
			"7>8 x 10 order 3 facing 1 floor08 True" }, turns);
	}

	[Theory]
	[InlineData (1, "gameclear")]
	[InlineData (15, "ending")]
	public void goal_run_goes_on_without_taps_to_the_next_scene (int level, string next) {
		Inisial.level = level;
		scenes.stage_move ();
		climb ();
		// At floor 8 the character walks on by itself, bba_cxspeed (0.1) a frame; taps no longer
		// move it, and the camera stays where it was.
		float x = bba.position.x;
		float cam_x = obj ("mainCamera").transform.position.x;
		run (1);
		Assert.Equal (x + Inisial.bba_cxspeed, bba.position.x, 4);
		dash.Btn_Touch ();
		Assert.Equal (1, Inisial.game_goal);
		Assert.Equal (x + Inisial.bba_cxspeed, bba.position.x, 4);
		run (1);
		dash.Btn_Touch ();
		Assert.Equal (x + 2 * Inisial.bba_cxspeed, bba.position.x, 4);
		Assert.Equal (cam_x, obj ("mainCamera").transform.position.x);
		// From about x 10 at 0.1 a frame, 45 to 50 frames carry it past 15; level 15 leads to the
		// ending, not gameclear.
		Assert.InRange (run_to_scene_end (), 45, 50);
		Assert.True (bba.position.x >= 15);
		Assert.Equal (next, Application.loadedLevelName);
	}

	[Fact]
	public void clock_runs_out_and_the_stage_closes_into_gameover () {
		scenes.stage_move ();
		// limit must be set before the first frame, since game_timer's Awake copies it into the
		// time left then.
		obj ("game_timer").GetComponent<game_timer> ().limit = 1;
		run_until (() => Inisial.game_start == 2);
		// One second at the stub's fixed 1/60 per frame.
		Assert.InRange (run_until (() => Inisial.game_over == 1), 58, 60);
		Assert.Equal ("0000", clock ());
		run (1);
		hud_shown (false);
		Transform mask = obj ("mask_stage").transform;
		Assert.InRange (run_to_scene_end (), 60, 75);
		Assert.True (mask.localScale.x <= 0.01f);
		Assert.Equal ("gameover", Application.loadedLevelName);
	}

	[Fact]
	public void clock_stands_still_before_the_countdown_ends_and_from_floor_8 () {
		scenes.stage_move ();
		run_until (() => Inisial.game_start == 1);
		// 200 frames is short of the countdown's 245, so the clock still reads 60.00.
		run (200);
		Assert.Equal (1, Inisial.game_start);
		Assert.Equal ("6000", clock ());
		climb ();
		string at_floor_8 = clock ();
		Assert.NotEqual ("6000", at_floor_8);
		run (30);
		Assert.Equal (at_floor_8, clock ());
	}

	[Fact]
	public void a_new_climb_after_a_game_over_and_after_a_clear_takes_taps () {
		scenes.stage_move ();
		// Half a second runs out soon after the countdown, ending this first stage in gameover.
		obj ("game_timer").GetComponent<game_timer> ().limit = 0.5f;
		run_to_scene_end ();
		Assert.Equal ("gameover", Application.loadedLevelName);

		scenes.stage_move ();
		climb ();
		dash.Btn_Touch ();
		run_to_scene_end ();
		Assert.Equal (1, Inisial.game_goal);
		Assert.Equal ("gameclear", Application.loadedLevelName);

		// back through the title, as the player would
		Inisial.title_fade = 0;
		scenes.title ();
		run (1);
		obj ("start_btn").GetComponent<start_btn> ().Btn_Touch ();
		run_to_scene_end ();
		scenes.stage_move ();
		run (1);
		dash.Btn_Touch ();
		Assert.Equal (-4f, bba.position.x);
		run_until (() => Inisial.game_start == 2);
		// One frame of clock has run by the time game_start reads 2: 60 - 1/60 = 59.983, whose
		// hundredths truncate to 5998.
		Assert.Equal ("5998", clock ());
		dash.Btn_Touch ();
		Assert.Equal (-3.5f, bba.position.x);
	}
}
