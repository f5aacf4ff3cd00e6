using UnityEngine;

public class title_btn : MonoBehaviour {

	//SE
	public AudioSource Button_Snd;
	public AudioSource bgm_Snd;

	private int start;
	private float second;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		second += Time.deltaTime;

		if(second >= 1.0f && start == 1){
			// Loads the title once the click has played for 1 second after Btn_Touch; until then
			// start is 0.
			Application.LoadLevel ("title");
		}
	}

	public void Btn_Touch(){

		//BGM切る
		bgm_Snd.Stop ();

		//SE
		Button_Snd.Play ();

		second = 0;
		start = 1;

	}
}
