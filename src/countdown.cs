/*
 * Counts down on counter's sprite once Inisial.game_start is 1. Each full second of frame time
 * lowers count, and at 0 game_start becomes 2, which also stops this countdown, and counter is
 * hidden.
 */
using UnityEngine;

public class countdown : MonoBehaviour {

	public GameObject counter;
	private SpriteRenderer img_counter;
	public Sprite cnt01;
	public Sprite cnt02;
	public Sprite cnt03;
	public float second;
	public int count = 4;

	void Awake() {
		img_counter = counter.GetComponent<SpriteRenderer> ();
		img_counter.sprite = cnt03;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Inisial.game_start == 1) {
			second += Time.deltaTime;
			
			if (second >= 1.0f) {

				count--;

				// From the default count of 4, the first tick only resets the timer, because Awake
				// already shows cnt03.
				if (count == 3) {
					second = 0;
					return;
				} else if (count == 2) {
					img_counter.sprite = cnt02;
					second = 0;
				} else if (count == 1) {
					img_counter.sprite = cnt01;
					second = 0;
				} else if (count == 0) {
					Inisial.game_start = Inisial.game_start + 1;
					second = 0;
					counter.SetActive (false);
				}
			}
		}

	}//Update

}//class
