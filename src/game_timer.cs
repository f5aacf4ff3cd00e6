using UnityEngine;

/// <summary>
/// The stage's clock: counts the time left down while the climb runs and shows it as seconds and
/// hundredths (time01 time02 : time03 time04). At zero it sets Inisial.game_over, which makes
/// game_cutin close the stage and load "gameover".
/// </summary>
public class game_timer : MonoBehaviour {

	public float limit = 60;
	// 数字 0 から 9
	public Sprite[] num = new Sprite[10];
	private SpriteRenderer img_time01;
	private SpriteRenderer img_time02;
	private SpriteRenderer img_time03;
	private SpriteRenderer img_time04;
	private float second;

	// Fetches the digits before game_cutin's Start hides them.
	void Awake () {
		img_time01 = GameObject.Find ("time01").GetComponent<SpriteRenderer> ();
		img_time02 = GameObject.Find ("time02").GetComponent<SpriteRenderer> ();
		img_time03 = GameObject.Find ("time03").GetComponent<SpriteRenderer> ();
		img_time04 = GameObject.Find ("time04").GetComponent<SpriteRenderer> ();
		second = limit;
		disp ();
	}

	// Update is called once per frame
	void Update () {

		// The clock runs from the end of the countdown until the goal run (floor 8), and stops at 0.
		if (Inisial.game_start == 2 && Inisial.floor < 8 && second > 0) {
			second -= Time.deltaTime;

			if (second <= 0) {
				second = 0;
				Inisial.game_over = 1;
			}
			disp ();
		}

	}//Update

	// 残り時間を表示
	void disp () {
		int hundredths = (int)(second * 100);
		img_time01.sprite = num[hundredths / 1000 % 10];
		img_time02.sprite = num[hundredths / 100 % 10];
		img_time03.sprite = num[hundredths / 10 % 10];
		img_time04.sprite = num[hundredths % 10];
	}

}//class
