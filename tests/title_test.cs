/*
 * Steps the title scene frame by frame to check its mask wipes, which menu objects are shown, the
 * start button's path into stage_move and the etc01 store link, with Inisial.title_fade carrying
 * the wipe state.
 */
using UnityEngine;
using Xunit;

public class title_test : game_test {

	/// <summary>
	/// Objects hidden during a wipe and shown when it ends.
	/// </summary>
	static string[] menu = { "start_btn", "continue_btn", "etc01", "etc02", "etc03", "etc04", "bba_title" };

	static void menu_shown (bool shown) {
		foreach (string name in menu) Assert.Equal (shown, obj (name).activeSelf);
	}

	[Fact]
	public void opening_wipe_grows_the_mask_then_shows_the_menu () {
		scenes.title ();
		Transform mask = obj ("mask_stage").transform;
		run (1);
		Assert.Equal (1.11f, mask.localScale.x, 3);
		menu_shown (false);
		run (29);
		Assert.Equal (2, Inisial.title_fade);
		menu_shown (false);
		// Two more steps end the wipe, leaving the mask's x scale between 25 and 25 × 1.11 =
		// 27.75.
		Assert.Equal (2, run_until (() => Inisial.title_fade == 0));
		Assert.InRange (mask.localScale.x, 25f, 25f * 1.11f);
		menu_shown (true);
	}

	[Fact]
	public void entry_without_the_wipe_shows_the_menu_at_once () {
		// A zero title_fade before loading skips the opening wipe.
		Inisial.title_fade = 0;
		scenes.title ();
		run (1);
		Assert.Equal (3f, obj ("mask_stage").transform.localScale.x);
		menu_shown (true);
	}

	[Fact]
	public void start_closes_the_mask_a_second_later_and_loads_the_stage () {
		scenes.title ();
		run_until (() => obj ("start_btn").activeSelf);
		Inisial.level = 9;
		start_btn start = obj ("start_btn").GetComponent<start_btn> ();
		start.Btn_Touch ();
		// Touching start sets level 9 back to 1, stops the music and plays the button sound; the
		// menu stays up 55 frames, then title_fade turns 1 within 10 more.
		Assert.Equal (1, Inisial.level);
		Assert.False (start.bgm_Snd.isPlaying);
		Assert.True (start.Button_Snd.isPlaying);
		run (55);
		menu_shown (true);
		run_until (() => Inisial.title_fade == 1, 10);
		run (1);
		menu_shown (false);
		Transform mask = obj ("mask_stage").transform;
		Assert.InRange (run_to_scene_end (), 60, 70);
		Assert.Equal ("stage_move", Application.loadedLevelName);
		Assert.True (mask.localScale.x <= 0.01f);
		Assert.Equal (0, Inisial.title_fade);
	}

	[Fact]
	public void etc01_opens_the_store_page () {
		scenes.title ();
		obj ("etc01").GetComponent<etc01_btn> ().Btn_Touch ();
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", Engine.opened_url);
	}
}
