/*
 * Runs the ending from the example's layout and checks the fade timing, the order in which its six
 * scenes swap, the sounds and flags left at the end, and the menu button's return to the title.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ending_test : game_test {

	static float black { get { return obj ("fade_panel").GetComponent<Image> ().color.a; } }

	/// <summary>
	/// Digits of the end_scene objects now active, as "2" when only end_scene02 shows.
	/// </summary>
	static string scene_shown () {
		string shown = "";
		for (int i = 1; i <= 6; i++) {
			if (obj ("end_scene0" + i).activeSelf) shown += i;
		}
		return shown;
	}

	[Fact]
	public void six_scenes_swap_behind_fades_then_the_menu_shows () {
		scenes.ending ();
		ending_controll end = obj ("ending_controll").GetComponent<ending_controll> ();
		run (1);
		Assert.Equal (0.98f, black, 3);
		Assert.Equal ("1", scene_shown ());
		List<string> swaps = new List<string> ();
		string shown = scene_shown ();
		int frame = 1;
		// frame counts every frame run, the first included, so frame / 60 is seconds at the stub's
		// fixed 60 frames a second; each swap must land while the panel is dark.
		run_until (() => {
			frame++;
			if (scene_shown () != shown) {
				shown = scene_shown ();
				swaps.Add (shown + (black >= 0.99f ? " dark " : " light ") + (frame / 60f).ToString ("0.0"));
			}
			return obj ("menu_btn").activeSelf;
		}, 3000);
		swaps.Add ("menu " + (frame / 60f).ToString ("0.0"));
		Assert.Equal (new[] { "2 dark 8.6", "3 dark 14.1", "4 dark 19.2", "5 dark 27.7", "6 dark 33.2", "menu 42.3" }, swaps);
		Assert.True (obj ("scn06_serifu03").activeSelf);
		Assert.False (obj ("scn06_serifu02").activeSelf);
		Assert.True (end.laugh_Snd.isPlaying && end.hyou_Snd.isPlaying && end.hai_Snd.isPlaying);
		for (int i = 1; i <= 3; i++) Assert.True (obj ("scn03_boy0" + i).GetComponent<Animator> ().GetBool ("stop_flg"));
	}

	[Fact]
	public void fade_goes_to_black_holds_a_second_and_comes_back () {
		scenes.ending ();
		// After 0.98 on the first frame, about 0.02 alpha a frame ends the opening fade in 50 to
		// 52 frames.
		Assert.InRange (run_until (() => Inisial.ending_fade == 0), 50, 52);
		Inisial.ending_fade = 2;
		run (25);
		Assert.Equal (0.5f, black, 2);
		run (25);
		Assert.Equal (1f, black, 2);
		// Black holds about a second, 60 frames, before ending_fade turns to 1 and the panel
		// lightens again.
		Assert.InRange (run_until (() => Inisial.ending_fade == 1), 60, 62);
		run (25);
		Assert.Equal (0.5f, black, 2);
	}

	[Fact]
	public void menu_button_goes_back_to_the_title_a_second_later () {
		scenes.ending ();
		run_until (() => obj ("menu_btn").activeSelf, 3000);
		title_btn menu = obj ("menu_btn").GetComponent<title_btn> ();
		menu.Btn_Touch ();
		Assert.False (menu.bgm_Snd.isPlaying);
		Assert.True (menu.Button_Snd.isPlaying);
		Assert.InRange (run_to_scene_end (), 60, 61);
		Assert.Equal ("title", Application.loadedLevelName);
	}
}
