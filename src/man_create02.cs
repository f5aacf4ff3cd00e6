/*
 * Spawns one of three source characters at (-10, 10.88) with half scale and sorting order 13, on
 * floors 1 to 3 while Inisial.game_goal is not 1. The first spawn comes on the first frame, then
 * one more each time second reaches Inisial.man_second. All three are cloned, one is activated and
 * the other two are destroyed.
 */
using UnityEngine ;

public class man_create02 : MonoBehaviour {

	public GameObject man02_01;
	public GameObject man02_02;
	public GameObject man02_03;
	private SpriteRenderer img_man02_01;
	private SpriteRenderer img_man02_02;
	private SpriteRenderer img_man02_03;
	private float second;
	private int start_flg;
	private int disp_man;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector2 pos = transform.position;
		Vector2 scale = transform.localScale;
		
		second += Time.deltaTime;
		
		// start_flg is set only inside the game_goal check, so the immediate first spawn waits
		// until game_goal is not 1.
		if (second >= Inisial.man_second ||start_flg == 0 ) {
			
			if (Inisial.game_goal!=1)
			{
				start_flg = 1;
				
				if (Inisial.floor == 1 || Inisial.floor == 2 || Inisial.floor == 3) 
				{
					
					GameObject man1 = Instantiate(man02_01) as GameObject;
					GameObject man2 = Instantiate(man02_02) as GameObject;
					GameObject man3 = Instantiate(man02_03) as GameObject;
					
					// Starting at x -10; man02_move adds xspeed, so these walk toward +x.
					pos.x = -10f;
					pos.y = 10.88f;
					man1.transform.position = pos;
					man2.transform.position = pos;
					man3.transform.position = pos;
					
					scale.x = 0.5f;
					scale.y = 0.5f;
					man1.transform.localScale = scale;
					man2.transform.localScale = scale;
					man3.transform.localScale = scale;
					
					man1.name = man02_01.name;
					man02_01.tag = "man01";
					man2.name = man02_02.name;
					man02_02.tag = "man02";
					man3.name = man02_03.name;
					man02_03.tag = "man03";
					
					img_man02_01 = man1.GetComponent<SpriteRenderer>();
					img_man02_02 = man2.GetComponent<SpriteRenderer>();
					img_man02_03 = man3.GetComponent<SpriteRenderer>();
					
					img_man02_01.sortingOrder = 13;
					img_man02_02.sortingOrder = 13;
					img_man02_03.sortingOrder = 13;

					disp_man = Random.Range(0,3);

					switch(disp_man){

						case 0:
							// SetActive(true) shows the kept clone even if its source object was
							// inactive.
							man1.SetActive(true);
							Destroy(man2);
							Destroy(man3);
							break;
						
						case 1:
							man2.SetActive(true);
							Destroy(man1);
							Destroy(man3);
							break;

						case 2:
							man3.SetActive(true);
							Destroy(man1);
							Destroy(man2);
							break;

					}

				}
				
				// The reset sits outside the floor check, so intervals on other floors still
				// restart the timer.
				second = 0f;

			}

		}

	}//Update
}//class
