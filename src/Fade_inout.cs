/*
 * Fades a full-screen black Image driven by Inisial.ending_fade: at 1, starting opaque, alpha
 * drops to clear and the flag becomes 0; at 2, alpha rises to opaque, holds one second, then the
 * flag is set back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade_inout : MonoBehaviour {
	
	private float fade_in = 1;
	private float fade_out;
	private float second;

	// Use this for initialization
	void Start () {

		Inisial.ending_fade = 1;

		//オン
		GetComponent<Image> ().enabled = true;
		GetComponent<Image> ().color = new Color(0, 0, 0, 1);
	}
	
	// Update is called once per frame
	void Update () {

		//フェードイン
		if(Inisial.ending_fade == 1){

			if(fade_in > 0){
				// At 0.02 per frame each fade takes about 50 frames, so its length depends on
				// frame rate.
				fade_in -= 0.02f;
				GetComponent<Image> ().color = new Color(0, 0, 0, fade_in);
			}else{
				Inisial.ending_fade = 0;
				fade_out = 0;
			}
		}

		//フェードアウト
		if(Inisial.ending_fade == 2){

			if(fade_out < 1){
				fade_out += 0.02f;
				GetComponent<Image> ().color = new Color(0, 0, 0, fade_out);
			}else{

				second += Time.deltaTime;

				if(second >= 1f && Inisial.ending_fade != 1){
					fade_in = 1;
					Inisial.ending_fade = 1;
					second = 0;
				}
			}
		}
	}
}
