/*
 * Runs the title screen's mask transition from Inisial.title_fade: at 1 it hides the title
 * objects, shrinks the mask each frame and then loads stage_move; at 2 it grows the mask and then
 * shows them again. Start finds the objects by name and sets up the mask.
 */
using UnityEngine;

public class title_cunout : MonoBehaviour {
	
	public GameObject mask_stage;
	public GameObject start_btn;
	public GameObject continue_btn;
	public GameObject etc01_btn;
	public GameObject etc02_btn;
	public GameObject etc03_btn;
	public GameObject etc04_btn;
		
	public GameObject bba_title;
	
	
	// Use this for initialization
	void Start () {
		Vector2 mask_scale = mask_stage.transform.localScale;
			start_btn = GameObject.Find("start_btn").gameObject;
			continue_btn = GameObject.Find("continue_btn").gameObject;
			etc01_btn = GameObject.Find("etc01").gameObject;
			etc02_btn = GameObject.Find("etc02").gameObject;
			etc03_btn = GameObject.Find("etc03").gameObject;
			etc04_btn = GameObject.Find("etc04").gameObject;
			
			bba_title = GameObject.Find("bba_title").gameObject;
		
		// A nonzero fade state at scene start means a transition is running, so the title objects
		// start hidden and the mask keeps its scene scale.
		if(Inisial.title_fade!=0){
			start_btn.SetActive(false);
			continue_btn.SetActive(false);
			etc01_btn.SetActive(false);
			etc02_btn.SetActive(false);
			etc03_btn.SetActive(false);
			etc04_btn.SetActive(false);
			bba_title.SetActive(false);
		}else{
			mask_scale.x = 3;
			mask_scale.y = 3;
			mask_stage.transform.localScale = mask_scale; 		//マスクのカメラを枠よりでかいもので
		}
				
		
		
	}
	

	// Update is called once per frame
	void Update () {
		Vector2 mask_scale = mask_stage.transform.localScale;

		if(Inisial.title_fade==1 ){
			start_btn.SetActive(false);
			continue_btn.SetActive(false);
			etc01_btn.SetActive(false);
			etc02_btn.SetActive(false);
			etc03_btn.SetActive(false);
			etc04_btn.SetActive(false);
			bba_title.SetActive(false);

			// Shrinking by 0.89 per frame from 3 takes 49 frames to fall below 1/100; the next
			// frame resets the state and loads the scene.
			if(mask_scale.x >1f/100){
				mask_scale.x *= 0.89f; 											//縮めて
				mask_scale.y *= 0.89f; 											//縮めて
				mask_stage.transform.localScale = mask_scale; 		//1/100に向かって縮める
			}else{
				Inisial.title_fade = 0;
				Application.LoadLevel("stage_move"); 
			}
		}	
		
	
		if(Inisial.title_fade==2){
			// Growing by 1.11 per frame from a scale of 1 reaches 25 after 31 frames; the frame
			// after that restores the title objects.
			if(mask_scale.x<25){
				mask_scale.x *= 1.11f; 												//大きくして
				mask_scale.y *= 1.11f; 												//大きくして
				mask_stage.transform.localScale = mask_scale; 		//25に向かって広げる
			}else{
				//変数の初期化
				Inisial.title_fade = 0;
					start_btn.SetActive(true); 					//オブジェクトの起動
					continue_btn.SetActive(true); 				//オブジェクトの起動
					etc01_btn.SetActive(true); 					//オブジェクトの起動
					etc02_btn.SetActive(true); 					//オブジェクトの起動
					etc03_btn.SetActive(true); 					//オブジェクトの起動
					etc04_btn.SetActive(true); 					//オブジェクトの起動
					bba_title.SetActive(true);

			}
		}	
	}
}
