/*
 * Checks that camera_move, laid out by hand, moves the camera to its character's x on each frame
 * while the camera's own y and z stay put.
 */
using UnityEngine;
using Xunit;

public class camera_test : game_test {

	[Fact]
	public void camera_follows_its_character_on_x_only () {
		// no scene of this code lays camera_move out, so the test does
		Engine.Load ("camera");
		GameObject bba = new GameObject ("bba");
		GameObject cam = new GameObject ("camera");
		cam.transform.position = new Vector3 (0, 5, -10);
		camera_move move = new GameObject ("camera_move").AddComponent<camera_move> ();
		move.bba = bba;
		move.mainCamera = cam;
		bba.transform.position = new Vector3 (3, 1, 0);
		Engine.Frame ();
		Assert.Equal (new Vector3 (3, 5, -10), cam.transform.position);
		// The new y of 8 differs from the camera's 5, so a camera that followed y would fail here.
		bba.transform.position = new Vector3 (-2, 8, 0);
		Engine.Frame ();
		Assert.Equal (new Vector3 (-2, 5, -10), cam.transform.position);
	}
}
