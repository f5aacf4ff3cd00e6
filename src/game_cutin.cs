/*
 * Opens and closes play by scaling mask_stage each frame and toggling HUD objects found by name.
 * The mask grows by 1.11 per frame until x reaches 25; then the HUD shows, Inisial.game_start
 * becomes 1 and the count sound plays. While Inisial.game_over is 1, the HUD hides and the mask
 * shrinks by 0.89 per frame before the gameover scene loads.
 */
using UnityEngine;

public class game_cutin : MonoBehaviour {

	//オブジェクト呼び出し用の変数を宣言
	public GameObject mask_stage;

	public GameObject dash_btn;
	public GameObject floor_disp;
	public GameObject level_disp;
	public GameObject counter_disp;
	public GameObject counter01;
	public GameObject counter02;
	public GameObject counter03;
	public GameObject counter04;
	public GameObject counter_coron;

	private int cutin_flg;

	public AudioSource count_Snd;


	// Use this for initialization
	void Start () {
		// GameObject.Find skips inactive objects, so these lookups must come before the
		// deactivation below.
		dash_btn = GameObject.Find("run_btn").gameObject;
		floor_disp = GameObject.Find("floor").gameObject;
		level_disp = GameObject.Find ("Level").gameObject;
		counter_disp = GameObject.Find ("counter").gameObject;
		counter01 = GameObject.Find("time01").gameObject;
		counter02 = GameObject.Find("time02").gameObject;
		counter03 = GameObject.Find("time03").gameObject;
		counter04 = GameObject.Find("time04").gameObject;
		counter_coron = GameObject.Find("coron").gameObject;

		dash_btn.SetActive (false);
		floor_disp.SetActive (false);
		level_disp.SetActive (false);
		counter_disp.SetActive (false);
		counter01.SetActive (false);
		counter02.SetActive (false);
		counter03.SetActive (false);
		counter04.SetActive (false);
		counter_coron.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

		Vector2 scale = mask_stage.transform.localScale;

		//カットイン前
		if (cutin_flg == 0) {
			// Growth is counted per frame: from scale 1 it takes 31 frames, since 1.11^31 is about
			// 25.4.
			if (scale.x < 25.0f) {

				scale.x = scale.x*1.11f;
				scale.y = scale.y*1.11f;
				mask_stage.transform.localScale = scale;

			} else {
				dash_btn.SetActive(true);
				floor_disp.SetActive (true);
				level_disp.SetActive (true);
				counter_disp.SetActive (true);
				counter01.SetActive (true);
				counter02.SetActive (true);
				counter03.SetActive (true);
				counter04.SetActive (true);
				counter_coron.SetActive (true);
				// cutin_flg makes this branch run only once.
				cutin_flg = 1;
				Inisial.game_start = 1;
				count_Snd.Play ();
			}
		}

		if(Inisial.game_over == 1){

			dash_btn.SetActive (false);
			floor_disp.SetActive (false);
			level_disp.SetActive (false);
			counter_disp.SetActive (false);
			counter01.SetActive (false);
			counter02.SetActive (false);
			counter03.SetActive (false);
			counter04.SetActive (false);
			counter_coron.SetActive (false);

			// From about 25.4, 68 frames of 0.89 bring x to 0.01 or less.
			if (scale.x > 0.01f) {
				
				scale.x = scale.x*0.89f;
				scale.y = scale.y*0.89f;
				mask_stage.transform.localScale = scale;
				
			} else {
				cutin_flg = 0;
				Application.LoadLevel("gameover");
			}
		}
		
	}//Update
}//class
