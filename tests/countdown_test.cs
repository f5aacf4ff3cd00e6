using UnityEngine;
using Xunit;

// The scripts share Inisial's static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class countdown_test {

	[Fact]
	public void shows_3_2_1_then_starts_the_climb () {
		Engine.Load ("stage_move");
		Inisial.game_start = 1;
		GameObject counter = new GameObject ("counter");
		SpriteRenderer img = counter.AddComponent<SpriteRenderer> ();
		countdown script = new GameObject ("countdown").AddComponent<countdown> ();
		script.counter = counter;
		script.cnt01 = new Sprite ("cnt01");
		script.cnt02 = new Sprite ("cnt02");
		script.cnt03 = new Sprite ("cnt03");

		string[] shown = new string[251];
		for (int i = 1; i <= 250; i++) {
			Engine.Frame ();
			shown[i] = counter.activeSelf ? img.sprite.name + " " + Inisial.game_start : "hidden " + Inisial.game_start;
		}
		Assert.Equal ("cnt03 1", shown[115]);
		Assert.Equal ("cnt02 1", shown[125]);
		Assert.Equal ("cnt02 1", shown[175]);
		Assert.Equal ("cnt01 1", shown[185]);
		Assert.Equal ("cnt01 1", shown[235]);
		Assert.Equal ("hidden 2", shown[250]);
	}
}
