/*
 * On button touch, sets level 1, swaps the music for the click sound, then after one second sets
 * title_fade to 1 every frame.
 */
using UnityEngine;

public class start_btn : MonoBehaviour {

		public AudioSource Button_Snd;
		public AudioSource bgm_Snd;
		int start;
		float second;
	
	void Start () {
		
	}
	
	void Update () {
			second += Time.deltaTime;
			if(second >= 1 && start == 1){
				Inisial.title_fade = 1;
		}
	}
	
	public void Btn_Touch(){
			//ステージ初期化
			Inisial.level	= 1;
			bgm_Snd.Stop();	
			Button_Snd.Play();	
			second = 0;
			start = 1;

	}
	
}
