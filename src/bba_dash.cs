/*
 * Runs one climbing stage: it shows the single character picked by Inisial.level, steps it along
 * the current floor on each tap and turns it onto the next floor when it passes a floor's end.
 * Awake hides all fifteen characters and enables the chosen one, and Start picks the music and
 * resets the shared Inisial climb state. Btn_Touch does the stepping and floor changes, and Update
 * keeps the camera on the character. The static Inisial fields tie these together: Btn_Touch
 * raises Inisial.floor, and once it reaches 8 Update walks the character right by
 * Inisial.bba_cxspeed each frame until it passes x 15, then loads the clear or ending scene. Every
 * per-character step is a 15-way switch on Inisial.level, so a level outside 1 to 15 leaves no
 * character shown and those switches leave Pos unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class bba_dash : MonoBehaviour {

	/// <summary>
	/// One scene object per level; this class activates only the one matching Inisial.level, and
	/// every switch below picks from these by that value.
	/// </summary>
	public GameObject bba01;
	public GameObject bba02;
	public GameObject bba03;
	public GameObject bba04;
	public GameObject bba05;
	public GameObject bba06;
	public GameObject bba07;
	public GameObject bba08;
	public GameObject bba09;
	public GameObject bba10;
	public GameObject bba11;
	public GameObject bba12;
	public GameObject bba13;
	public GameObject bba14;
	public GameObject bba15;
	/// <summary>
	/// Awake fetches only the active level's renderer and leaves the others null, so Btn_Touch must
	/// use only the renderer for the same Inisial.level.
	/// </summary>
	SpriteRenderer img_bba01;
	SpriteRenderer img_bba02;
	SpriteRenderer img_bba03;
	SpriteRenderer img_bba04;
	SpriteRenderer img_bba05;
	SpriteRenderer img_bba06;
	SpriteRenderer img_bba07;
	SpriteRenderer img_bba08;
	SpriteRenderer img_bba09;
	SpriteRenderer img_bba10;
	SpriteRenderer img_bba11;
	SpriteRenderer img_bba12;
	SpriteRenderer img_bba13;
	SpriteRenderer img_bba14;
	SpriteRenderer img_bba15;
	/// <summary>
	/// Btn_Touch switches the platforms for floors 2 to 8 on one at a time, as each floor is
	/// reached.
	/// </summary>
	public GameObject floor01_base;
	public GameObject floor02_base;
	public GameObject floor03_base;
	public GameObject floor04_base;
	public GameObject floor05_base;
	public GameObject floor06_base;
	public GameObject floor07_base;
	public GameObject floor08_base;
	/// <summary>
	/// Update moves this to follow the character while Inisial.floor is below 8, and leaves it
	/// where it is during the exit walk.
	/// </summary>
	public GameObject mainCamera;

	GameObject obj_floor;
	/// <summary>
	/// Sprites for the floor indicator image found by name in Start; Btn_Touch shows floorNN as
	/// Inisial.floor becomes NN.
	/// </summary>
	public Sprite floor01;
	public Sprite floor02;
	public Sprite floor03;
	public Sprite floor04;
	public Sprite floor05;
	public Sprite floor06;
	public Sprite floor07;
	public Sprite floor08;
	Image img_floor;

	GameObject obj_level;
	/// <summary>
	/// Level indicator sprites; Awake shows levelNN for Inisial.level NN.
	/// </summary>
	public Sprite level01;
	public Sprite level02;
	public Sprite level03;
	public Sprite level04;
	public Sprite level05;
	public Sprite level06;
	public Sprite level07;
	public Sprite level08;
	public Sprite level09;
	public Sprite level10;
	public Sprite level11;
	public Sprite level12;
	public Sprite level13;
	public Sprite level14;
	public Sprite level15;
	Image img_level;

	int clear_flg;

	/// <summary>
	/// floor_Snd plays on each floor change; Start plays last_Snd for levels 12 and up and bgm_Snd
	/// below that.
	/// </summary>
	public AudioSource floor_Snd;
	public AudioSource bgm_Snd;
	public AudioSource last_Snd;

	/// <summary>
	/// Shared by Update and Btn_Touch, and refilled from the active character before each use. As a
	/// Vector2 it drops z when read from a transform, so writing it back sets the character's z to
	/// 0.
	/// </summary>
	Vector2 Pos;
	/// <summary>
	/// Holds the active character's local scale; negating x mirrors the sprite so it faces the way
	/// the next floor runs.
	/// </summary>
	Vector3 Flip;

	/// <summary>
	/// Runs before Start and before any tap, so the character renderer that Btn_Touch needs is
	/// cached by then.
	/// </summary>
	void Awake () {
		//　全体のステージを非表示
		bba01.SetActive(false);
		bba02.SetActive(false);
		bba03.SetActive(false);
		bba04.SetActive(false);
		bba05.SetActive(false);
		bba06.SetActive(false);
		bba07.SetActive(false);
		bba08.SetActive(false);
		bba09.SetActive(false);
		bba10.SetActive(false);
		bba11.SetActive(false);
		bba12.SetActive(false);
		bba13.SetActive(false);
		bba14.SetActive(false);
		bba15.SetActive(false);

		// レベルを取得
		obj_level = GameObject.Find ("Level").gameObject;
		img_level = obj_level.GetComponent<Image> ();

		// Enables and sets up only the chosen character; for a level outside 1 to 15 no case
		// matches, so nothing is shown and the level image keeps its scene sprite.
		switch (Inisial.level) {
		case 1:
			bba01.SetActive (true);
			img_bba01 = bba01.GetComponent<SpriteRenderer> ();
			// 15 is the first floor's drawing order; Btn_Touch lowers it by 2 on each turn (13,
			// 11, 9, 7, 5, 3).
			img_bba01.sortingOrder = 15;
			img_level.sprite = level01;
			break;
		case 2:
			bba02.SetActive (true);
			img_bba02 = bba02.GetComponent<SpriteRenderer> ();
			img_bba02.sortingOrder = 15;
			img_level.sprite = level02;
			break;
		case 3:
			bba03.SetActive (true);
			img_bba03 = bba03.GetComponent<SpriteRenderer> ();
			img_bba03.sortingOrder = 15;
			img_level.sprite = level03;
			break;
		case 4:
			bba04.SetActive (true);
			img_bba04 = bba04.GetComponent<SpriteRenderer> ();
			img_bba04.sortingOrder = 15;
			img_level.sprite = level04;
			break;
		case 5:
			bba05.SetActive (true);
			img_bba05 = bba05.GetComponent<SpriteRenderer> ();
			img_bba05.sortingOrder = 15;
			img_level.sprite = level05;
			break;
		case 6:
			bba06.SetActive (true);
			img_bba06 = bba06.GetComponent<SpriteRenderer> ();
			img_bba06.sortingOrder = 15;
			img_level.sprite = level06;
			break;
		case 7:
			bba07.SetActive (true);
			img_bba07 = bba07.GetComponent<SpriteRenderer> ();
			img_bba07.sortingOrder = 15;
			img_level.sprite = level07;
			break;
		case 8:
			bba08.SetActive (true);
			img_bba08 = bba08.GetComponent<SpriteRenderer> ();
			img_bba08.sortingOrder = 15;
			img_level.sprite = level08;
			break;
		case 9:
			bba09.SetActive (true);
			img_bba09 = bba09.GetComponent<SpriteRenderer> ();
			img_bba09.sortingOrder = 15;
			img_level.sprite = level09;
			break;
		case 10:
			bba10.SetActive (true);
			img_bba10 = bba10.GetComponent<SpriteRenderer> ();
			img_bba10.sortingOrder = 15;
			img_level.sprite = level10;
			break;
		case 11:
			bba11.SetActive (true);
			img_bba11 = bba11.GetComponent<SpriteRenderer> ();
			img_bba11.sortingOrder = 15;
			img_level.sprite = level11;
			break;
		case 12:
			bba12.SetActive (true);
			img_bba12 = bba12.GetComponent<SpriteRenderer> ();
			img_bba12.sortingOrder = 15;
			img_level.sprite = level12;
			break;
		case 13:
			bba13.SetActive (true);
			img_bba13 = bba13.GetComponent<SpriteRenderer> ();
			img_bba13.sortingOrder = 15;
			img_level.sprite = level13;
			break;
		case 14:
			bba14.SetActive (true);
			img_bba14 = bba14.GetComponent<SpriteRenderer> ();
			img_bba14.sortingOrder = 15;
			img_level.sprite = level14;
			break;
		case 15:
			bba15.SetActive (true);
			img_bba15 = bba15.GetComponent<SpriteRenderer> ();
			img_bba15.sortingOrder = 15;
			img_level.sprite = level15;
			break;
		}
	}

	void Start () {
		// Only one track starts: level 11 plays bgm_Snd, while levels 12 to 15 play last_Snd.
		if (Inisial.level >= 12) {
			last_Snd.Play ();
		} else {
			bgm_Snd.Play ();
		}
		//　床
		obj_floor = GameObject.Find ("floor").gameObject;
		img_floor = obj_floor.GetComponent<Image> ();
		// Inisial's members are read through the type name, so they are static and keep their
		// values across scene loads. floor is reset to 1 here because a value of 8 left over from
		// an earlier clear would make Update start the exit run straight away. A climb's other
		// state is reset too: a game_goal of 1 left over would ignore every tap, a game_over of 1
		// would close the stage at once, and a game_start of 2 would run the clock before the
		// countdown.
		Inisial.floor = 1;
		Inisial.game_start = 0;
		Inisial.game_goal = 0;
		Inisial.game_over = 0;
		// Matches the reset floor of 1, so the indicator starts on the first floor's sprite.
		img_floor.sprite = floor01;
	}

	/// <summary>
	/// Each frame this reads the character's position. Below floor 8 it only moves the camera; from
	/// floor 8 on it runs the exit walk and the scene change.
	/// </summary>
	void Update () {

		// Copied so the camera keeps its own z when only x and y are overwritten below.
		Vector3 my_pos = mainCamera.transform.position;

		//　移動距離
		switch (Inisial.level) {
		// Read every frame so the camera follows moves made by Btn_Touch; with no matching level,
		// Pos keeps its last value.
		case 1:
			Pos = bba01.transform.position;
			break;
		case 2:
			Pos = bba02.transform.position;
			break;
		case 3:
			Pos = bba03.transform.position;
			break;
		case 4:
			Pos = bba04.transform.position;
			break;
		case 5:
			Pos = bba05.transform.position;
			break;
		case 6:
			Pos = bba06.transform.position;
			break;
		case 7:
			Pos = bba07.transform.position;
			break;
		case 8:
			Pos = bba08.transform.position;
			break;
		case 9:
			Pos = bba09.transform.position;
			break;
		case 10:
			Pos = bba10.transform.position;
			break;
		case 11:
			Pos = bba11.transform.position;
			break;
		case 12:
			Pos = bba12.transform.position;
			break;
		case 13:
			Pos = bba13.transform.position;
			break;
		case 14:
			Pos = bba14.transform.position;
			break;
		case 15:
			Pos = bba15.transform.position;
			break;
		}
		//　クリア演出
		if (Inisial.floor >= 8) {
			switch (Inisial.level) {
			case 1:
				Pos = bba01.transform.position;
				Flip = bba01.transform.localScale;
				break;
			case 2:
				Pos = bba02.transform.position;
				Flip = bba02.transform.localScale;
				break;
			case 3:
				Pos = bba03.transform.position;
				Flip = bba03.transform.localScale;
				break;
			case 4:
				Pos = bba04.transform.position;
				Flip = bba04.transform.localScale;
				break;
			case 5:
				Pos = bba05.transform.position;
				Flip = bba05.transform.localScale;
				break;
			case 6:
				Pos = bba06.transform.position;
				Flip = bba06.transform.localScale;
				break;
			case 7:
				Pos = bba07.transform.position;
				Flip = bba07.transform.localScale;
				break;
			case 8:
				Pos = bba08.transform.position;
				Flip = bba08.transform.localScale;
				break;
			case 9:
				Pos = bba09.transform.position;
				Flip = bba09.transform.localScale;
				break;
			case 10:
				Pos = bba10.transform.position;
				Flip = bba10.transform.localScale;
				break;
			case 11:
				Pos = bba11.transform.position;
				Flip = bba11.transform.localScale;
				break;
			case 12:
				Pos = bba12.transform.position;
				Flip = bba12.transform.localScale;
				break;
			case 13:
				Pos = bba13.transform.position;
				Flip = bba13.transform.localScale;
				break;
			case 14:
				Pos = bba14.transform.position;
				Flip = bba14.transform.localScale;
				break;
			case 15:
				Pos = bba15.transform.position;
				Flip = bba15.transform.localScale;
				break;
			}
			// A fixed step per frame, not scaled by frame time, so the walk's speed depends on the
			// frame rate; for example a step of 0.1 at 60 frames per second covers 6 units a
			// second.
			Pos.x += Inisial.bba_cxspeed;
			switch (Inisial.level) {
			case 1:
				bba01.transform.position = Pos;
				break;
			case 2:
				bba02.transform.position = Pos;
				break;
			case 3:
				bba03.transform.position = Pos;
				break;
			case 4:
				bba04.transform.position = Pos;
				break;
			case 5:
				bba05.transform.position = Pos;
				break;
			case 6:
				bba06.transform.position = Pos;
				break;
			case 7:
				bba07.transform.position = Pos;
				break;
			case 8:
				bba08.transform.position = Pos;
				break;
			case 9:
				bba09.transform.position = Pos;
				break;
			case 10:
				bba10.transform.position = Pos;
				break;
			case 11:
				bba11.transform.position = Pos;
				break;
			case 12:
				bba12.transform.position = Pos;
				break;
			case 13:
				bba13.transform.position = Pos;
				break;
			case 14:
				bba14.transform.position = Pos;
				break;
			case 15:
				bba15.transform.position = Pos;
				break;
			}
			// The walk ends once x reaches 15, past floor 7's end at 10; loading a scene replaces
			// this one, which stops the per-frame walk.
			if (Pos.x >= 15.0f) {
					// Levels 1 to 14 go to the gameclear scene; only clearing level 15 leads to
					// ending.
					if(Inisial.level < 15){
				Application.LoadLevel ("gameclear");
					}else{
				Application.LoadLevel ("ending");
			}
			}
		} else {
			// The camera tracks the character's x and sits 2 units above it. This runs only below
			// floor 8, so the camera stays still during the exit walk.
			my_pos.x = Pos.x;
			my_pos.y = Pos.y + 2.0f;
			mainCamera.transform.position = my_pos;
		}
	}

	/// <summary>
	/// Each accepted call moves the active character one step of Inisial.bba_xspeed along its
	/// floor, then checks whether it passed that floor's end.
	/// </summary>
	public void Btn_Touch(){
		// Taps count only once Inisial.game_start is 2 or more, and only until Inisial.game_goal
		// becomes 1, which happens on the first tap made on floor 8.
		if (Inisial.game_start >=2 && Inisial.game_goal != 1) {
			// Pos and Flip are reloaded from the active character on every tap, so they pick up
			// moves made by Update and by earlier taps.
			switch (Inisial.level) {
			case 1:
				Pos = bba01.transform.position;
				Flip = bba01.transform.localScale;
				break;
			case 2:
				Pos = bba02.transform.position;
				Flip = bba02.transform.localScale;
				break;
			case 3:
				Pos = bba03.transform.position;
				Flip = bba03.transform.localScale;
				break;
			case 4:
				Pos = bba04.transform.position;
				Flip = bba04.transform.localScale;
				break;
			case 5:
				Pos = bba05.transform.position;
				Flip = bba05.transform.localScale;
				break;
			case 6:
				Pos = bba06.transform.position;
				Flip = bba06.transform.localScale;
				break;
			case 7:
				Pos = bba07.transform.position;
				Flip = bba07.transform.localScale;
				break;
			case 8:
				Pos = bba08.transform.position;
				Flip = bba08.transform.localScale;
				break;
			case 9:
				Pos = bba09.transform.position;
				Flip = bba09.transform.localScale;
				break;
			case 10:
				Pos = bba10.transform.position;
				Flip = bba10.transform.localScale;
				break;
			case 11:
				Pos = bba11.transform.position;
				Flip = bba11.transform.localScale;
				break;
			case 12:
				Pos = bba12.transform.position;
				Flip = bba12.transform.localScale;
				break;
			case 13:
				Pos = bba13.transform.position;
				Flip = bba13.transform.localScale;
				break;
			case 14:
				Pos = bba14.transform.position;
				Flip = bba14.transform.localScale;
				break;
			case 15:
				Pos = bba15.transform.position;
				Flip = bba15.transform.localScale;
				break;
			}
				// On floor 8 the character is not stepped, because Update moves it there.
				if (Inisial.floor != 8) {
				// Odd floors run right and even floors run left. For example, with bba_xspeed 0.5
				// a character at 10.6 on floor 1 goes to 11.1, which passes 11 and turns it onto
				// floor 2; the next tap takes it back to 10.6.
				if (Inisial.floor % 2 == 1) {
					Pos.x += Inisial.bba_xspeed;
				} else {
					Pos.x -= Inisial.bba_xspeed;
				}
				// Writes the stepped position back to the same character it was read from.
				switch (Inisial.level) {
				case 1:
					bba01.transform.position = Pos;
					break;
				case 2:
					bba02.transform.position = Pos;
					break;
				case 3:
					bba03.transform.position = Pos;
					break;
				case 4:
					bba04.transform.position = Pos;
					break;
				case 5:
					bba05.transform.position = Pos;
					break;
				case 6:
					bba06.transform.position = Pos;
					break;
				case 7:
					bba07.transform.position = Pos;
					break;
				case 8:
					bba08.transform.position = Pos;
					break;
				case 9:
					bba09.transform.position = Pos;
					break;
				case 10:
					bba10.transform.position = Pos;
					break;
				case 11:
					bba11.transform.position = Pos;
					break;
				case 12:
					bba12.transform.position = Pos;
					break;
				case 13:
					bba13.transform.position = Pos;
					break;
				case 14:
					bba14.transform.position = Pos;
					break;
				case 15:
					bba15.transform.position = Pos;
					break;
				}		
			}
			// Tested on the position just written, so the tap that crosses a floor's end also
			// makes the turn. Each turn raises Inisial.floor by exactly 1, so one tap climbs at
			// most one floor.
			switch (Inisial.floor) {
			case 1:
				// Right-running floors 1, 3 and 5 end at x 11 or more; left-running floors 2, 4
				// and 6 end at -4 or less.
				if (Pos.x >= 11.0f) {
					// Each turn shows the next floor's platform just as the character moves onto
					// it.
					floor02_base.SetActive (true);
					// Flip was read from the same character on this tap, so the sign alternates
					// with each turn and the character faces the way the new floor runs.
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						// Two below floor 1's 15; each turn puts the character two sorting steps
						// further back, so sprites with higher orders draw over it.
						img_bba01.sortingOrder = 13;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 13;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 13;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 13;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 13;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 13;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 13;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 13;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 13;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 13;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 13;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 13;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 13;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 13;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 13;
						break;
					}
					// Raised after this floor's check, so the new floor's end is tested only from
					// the next tap, when the step direction has already reversed.
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor02;
				}
				break;
			case 2:
				// Left end shared by floors 2, 4 and 6.
				if (Pos.x <= -4.0f) {
					floor03_base.SetActive (true);
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						img_bba01.sortingOrder = 11;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 11;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 11;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 11;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 11;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 11;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 11;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 11;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 11;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 11;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 11;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 11;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 11;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 11;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 11;
						break;
					}
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor03;
				}
				break;
			case 3:
				if (Pos.x >= 11.0f) {
					floor04_base.SetActive (true);
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						img_bba01.sortingOrder = 9;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 9;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 9;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 9;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 9;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 9;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 9;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 9;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 9;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 9;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 9;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 9;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 9;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 9;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 9;
						break;
					}
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor04;
				}
				break;
			case 4:
				if (Pos.x <= -4.0f) {
					floor05_base.SetActive (true);
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						img_bba01.sortingOrder = 7;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 7;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 7;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 7;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 7;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 7;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 7;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 7;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 7;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 7;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 7;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 7;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 7;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 7;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 7;
						break;
					}
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor05;
				}
				break;
			case 5:
				if (Pos.x >= 11.0f) {
					floor06_base.SetActive (true);
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						img_bba01.sortingOrder = 5;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 5;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 5;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 5;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 5;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 5;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 5;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 5;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 5;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 5;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 5;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 5;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 5;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 5;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 5;
						break;
					}
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor06;
				}
				break;
			case 6:
				if (Pos.x <= -4.0f) {
					floor07_base.SetActive (true);
					Flip.x *= -1.0f;
					switch (Inisial.level) {
					case 1:
						bba01.transform.localScale = Flip;
						img_bba01.sortingOrder = 3;
						break;
					case 2:
						bba02.transform.localScale = Flip;
						img_bba02.sortingOrder = 3;
						break;
					case 3:
						bba03.transform.localScale = Flip;
						img_bba03.sortingOrder = 3;
						break;
					case 4:
						bba04.transform.localScale = Flip;
						img_bba04.sortingOrder = 3;
						break;
					case 5:
						bba05.transform.localScale = Flip;
						img_bba05.sortingOrder = 3;
						break;
					case 6:
						bba06.transform.localScale = Flip;
						img_bba06.sortingOrder = 3;
						break;
					case 7:
						bba07.transform.localScale = Flip;
						img_bba07.sortingOrder = 3;
						break;
					case 8:
						bba08.transform.localScale = Flip;
						img_bba08.sortingOrder = 3;
						break;
					case 9:
						bba09.transform.localScale = Flip;
						img_bba09.sortingOrder = 3;
						break;
					case 10:
						bba10.transform.localScale = Flip;
						img_bba10.sortingOrder = 3;
						break;
					case 11:
						bba11.transform.localScale = Flip;
						img_bba11.sortingOrder = 3;
						break;
					case 12:
						bba12.transform.localScale = Flip;
						img_bba12.sortingOrder = 3;
						break;
					case 13:
						bba13.transform.localScale = Flip;
						img_bba13.sortingOrder = 3;
						break;
					case 14:
						bba14.transform.localScale = Flip;
						img_bba14.sortingOrder = 3;
						break;
					case 15:
						bba15.transform.localScale = Flip;
						img_bba15.sortingOrder = 3;
						break;
					}
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor07;
				}
				break;
			case 7:
				// Floor 7 runs right like the other odd floors but ends at 10. It neither mirrors
				// the character nor changes its sorting order, so Update's exit walk keeps the
				// facing and order it had on floor 7.
				if (Pos.x >= 10.0f) {
					floor08_base.SetActive (true);			
					// Reaching 8 hands movement to Update on its next frame.
					Inisial.floor += 1;
					floor_Snd.Play ();
					img_floor.sprite = floor08;
				}
				break;
			case 8:
				// Reached only on a tap made after floor 8 is set, since the tap that turns from
				// floor 7 has already matched case 7. After this, every tap fails the check at the
				// top.
				Inisial.game_goal = 1;
				break;
			}
		}
	}

}
