/*
 * Plays a timed ending as six scenes in order, all paced by one timer, second, which each step
 * resets to zero. Each sceneNN_change counter is nonzero only while its scene runs, and it numbers
 * that scene's steps. fade_flg is set to 1 once a scene's last step has shown, which blocks the
 * step block and starts the hand-off wait. Each hand-off sets Inisial.ending_fade to 2 so
 * Fade_inout fades to black, then clears the current counter and sets the next one to 1. Scene six
 * ends by showing menu_btn.
 */
using UnityEngine;

public class ending_controll : MonoBehaviour {

	public GameObject end_scene01;
	public GameObject end_scene02;
	public GameObject end_scene03;
	public GameObject end_scene04;
	public GameObject end_scene05;
	public GameObject end_scene06;
	public GameObject end_background;
	public GameObject scn01_endbba;
	public GameObject scn01_serifu01;
	public GameObject scn01_serifu02;
	public GameObject scn02_boy01;
	public GameObject scn02_boy02;
	public GameObject scn02_boy03;
	public GameObject scn02_serifu01;
	public GameObject scn03_endbba01;
	public GameObject scn03_endbba02;
	public GameObject scn03_boy01;
	public GameObject scn03_boy02;
	public GameObject scn03_boy03;
	public GameObject scn03_serifu01;
	public Animator scn03_boy01_anim;
	public Animator scn03_boy02_anim;
	public Animator scn03_boy03_anim;
	public GameObject scn04_endbba01;
	public GameObject scn04_endbba02;
	public GameObject scn04_serifu01;
	public GameObject scn04_serifu02;
	public GameObject scn05_boy01;
	public GameObject scn05_boy02;
	public GameObject scn05_boy03;
	public GameObject scn05_serifu01;
	public GameObject scn06_endbba01;
	public GameObject scn06_endbba02;
	public GameObject scn06_serifu01;
	public GameObject scn06_serifu02;
	public GameObject scn06_serifu03;
	//ボタン
	public GameObject menu_btn;

	private int scene01_change;
	private int scene02_change;
	private int scene03_change;
	private int scene04_change;
	private int scene05_change;
	private int scene06_change;
	private int fade_flg;

	private float second;

	public AudioSource hyou_Snd;
	public AudioSource laugh_Snd;
	public AudioSource hai_Snd;

	/// <summary>
	/// GameObject.Find only finds active objects, so menu_btn must be active when the scene loads;
	/// Start hides it afterwards.
	/// </summary>
	void Awake(){

		//ボタン
		menu_btn = GameObject.Find ("menu_btn").gameObject;
	}

	// Use this for initialization
	void Start () {

		// These overwrite any Animators assigned in the Inspector with the ones on the scene-three
		// boys.
		scn03_boy01_anim = scn03_boy01.GetComponent<Animator>();
		scn03_boy02_anim = scn03_boy02.GetComponent<Animator>();
		scn03_boy03_anim = scn03_boy03.GetComponent<Animator>();

		end_scene01.SetActive(true);
		scn01_serifu01.SetActive(false);
		scn01_serifu02.SetActive(false);
		// Only scene one's counter starts nonzero, so every other scene block stays idle until a
		// hand-off sets its counter.
		scene01_change = 1;

		end_scene02.SetActive(false);

		end_scene03.SetActive(false);

		end_scene04.SetActive(false);

		end_scene05.SetActive(false);

		end_scene06.SetActive(false);

		end_background.SetActive(false);

		//ボタン
		menu_btn.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		//時間カウント
		second += Time.deltaTime;


		//シーンの進行
		//シーン01---------------------------
		if(second >= 2f && scene01_change != 0 && fade_flg != 1){

			// Because scene01_change stays 2 after the second line, fade_flg is what stops this
			// branch from firing again every two seconds.
			if(scene01_change == 1){
				scn01_serifu01.SetActive(true);
				scene01_change += 1;
				second = 0;
			}
			else if(scene01_change == 2){
				scn01_serifu02.SetActive(true);
				second = 0;
				fade_flg = 1;
			}
		}

		// Three seconds after the last line, the hand-off requests the fade and wakes scene two;
		// the 1.5 second waits in later blocks count from this reset.
		if(second >= 3f && fade_flg == 1 && scene01_change != 0){
			fade_flg = 0;
			Inisial.ending_fade = 2;
			scene01_change = 0;
			scene02_change = 1;
			second = 0;
		}

		//シーン02
		if(second >= 1.5f && scene02_change != 0 && fade_flg != 1){

			// Scene two has a single step, and fade_flg keeps it from repeating.
			laugh_Snd.Play ();

			end_scene01.SetActive(false);
			end_scene02.SetActive(true);
			end_background.SetActive(true);
			second = 0;
			fade_flg = 1;
		}

		if(second >= 4f && fade_flg == 1 && scene02_change != 0){
			fade_flg = 0;
			Inisial.ending_fade = 2;
			scene02_change = 0;
			scene03_change = 1;
			second = 0;
		}

		//シーン03
		if(second >= 1.5f && scene03_change != 0 && fade_flg != 1){

			if(scene03_change == 1){
				end_scene02.SetActive(false);
				end_scene03.SetActive(true);

				scn03_endbba02.SetActive(false);
				scn03_serifu01.SetActive(false);
				scene03_change += 1;
				second = 0;
			}

			else if(scene03_change == 2){
				hyou_Snd.Play ();

				scn03_endbba01.SetActive(false);
				scn03_endbba02.SetActive(true);
				scn03_serifu01.SetActive(true);
				// Sets stop_flg on all three boy Animators at the moment the second pose and line
				// appear.
				scn03_boy01_anim.SetBool("stop_flg",true);
				scn03_boy02_anim.SetBool("stop_flg",true);
				scn03_boy03_anim.SetBool("stop_flg",true);
				second = 0;
				fade_flg = 1;
			}
		}

		if(second >= 2f && fade_flg == 1 && scene03_change != 0){
			fade_flg = 0;
			Inisial.ending_fade = 2;
			scene03_change = 0;
			scene04_change = 1;
			second = 0;
		}

		//シーン04
		if(second >= 1.5f && scene04_change != 0 && fade_flg != 1){

            if (scene04_change == 1){
				end_scene03.SetActive(false);
				end_scene04.SetActive(true);

				scn04_endbba02.SetActive(false);
				scn04_serifu02.SetActive(false);
					scene04_change += 1;
				second = 0;
			}

			else if(second >= 3f){
				hyou_Snd.Play ();

				scn04_endbba01.SetActive(false);
				scn04_serifu01.SetActive(false);
				scn04_endbba02.SetActive(true);
				scn04_serifu02.SetActive(true);
				second = 0;
				fade_flg = 1;
			}
		}

		if(second >= 4f && fade_flg == 1 && scene04_change != 0){
			fade_flg = 0;
			Inisial.ending_fade = 2;
			scene04_change = 0;
			scene05_change = 1;
			second = 0;
		}

		//シーン05
		if(second >= 1.5f && scene05_change != 0 && fade_flg != 1){

			hai_Snd.Play();

			end_scene04.SetActive(false);
			end_scene05.SetActive(true);
			second = 0;
			fade_flg = 1;
		}

		if(second >= 4f && fade_flg == 1 && scene05_change != 0){
			fade_flg = 0;
			Inisial.ending_fade = 2;
			scene05_change = 0;
			scene06_change = 1;
			second = 0;
		}

		//シーン06
		if(second >= 1.5f && scene06_change != 0 && fade_flg != 1){

			// Scene six runs four steps: the swap at 1.5 s, then the first line, the pose change
			// and the last line, each 3 s after the previous, about 10.5 s in all.
			if(scene06_change == 1){
				end_scene05.SetActive(false);
				end_scene06.SetActive(true);

				scn06_endbba02.SetActive(false);
				scn06_serifu01.SetActive(false);
				scn06_serifu02.SetActive(false);
				scn06_serifu03.SetActive(false);
				scene06_change += 1;
				second = 0;
			}

			else if(scene06_change == 2){

				if(second >= 3f){
					scn06_serifu01.SetActive(true);
					scene06_change += 1;
					second = 0;
				}
			}

			else if(scene06_change == 3){

				if(second >= 3f){
					scn06_endbba01.SetActive(false);
					scn06_serifu01.SetActive(false);
					scn06_endbba02.SetActive(true);
					scn06_serifu02.SetActive(true);
					scene06_change += 1;
					second = 0;
				}
			}

			else{

				// Reaches here with scene06_change at 4; setting it to 0 with no fade request or
				// next counter ends the sequence and leaves the final frame on screen.
				if(second >= 3f){
					scn06_serifu02.SetActive(false);
					scn06_serifu03.SetActive(true);
					second = 0;
					scene06_change = 0;

					//ボタン
					menu_btn.SetActive(true);

				}
			}

		}
	}
}
