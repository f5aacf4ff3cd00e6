/*
 * Spawns one randomly chosen character from three source objects, but only on floors 1 and 2 and
 * while Inisial.game_goal is not 1. Spawns happen each time second reaches Inisial.man_second.
 * Each spawn clones all three at (16, 4.45) with half scale and sorting order 15, keeps one and
 * destroys the rest.
 */
using UnityEngine ;

public class man_create01 : MonoBehaviour {

	public GameObject man01_01;
	public GameObject man01_02;
	public GameObject man01_03;
	private SpriteRenderer img_man01_01;
	private SpriteRenderer img_man01_02;
	private SpriteRenderer img_man01_03;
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

		// start_flg is 0 only until the first pass, so the first spawn happens on the first frame
		// instead of after one interval.
		if (second >= Inisial.man_second ||start_flg == 0 ) {

			if (Inisial.game_goal!=1)
			{
				start_flg = 1;

				if (Inisial.floor == 1 || Inisial.floor == 2)
				{
		
					// All three variants are cloned every time; one is activated below and the
					// other two are destroyed.
					GameObject man1 = Instantiate(man01_01) as GameObject;
					GameObject man2 = Instantiate(man01_02) as GameObject;
					GameObject man3 = Instantiate(man01_03) as GameObject;
					
					pos.x = 16.0f;
					pos.y = 4.45f;
					man1.transform.position = pos;
					man2.transform.position = pos;
					man3.transform.position = pos;
					
					scale.x = 0.5f;
					scale.y = 0.5f;
					man1.transform.localScale = scale;
					man2.transform.localScale = scale;
					man3.transform.localScale = scale;
					
					man1.name = man01_01.name;
					man01_01.tag = "man01";
					man2.name = man01_02.name;
					man01_02.tag = "man02";
					man3.name = man01_03.name;
					man01_03.tag = "man03";
					
					img_man01_01 = man1.GetComponent<SpriteRenderer>();
					img_man01_02 = man2.GetComponent<SpriteRenderer>();
					img_man01_03 = man3.GetComponent<SpriteRenderer>();
					
					img_man01_01.sortingOrder = 15;
					img_man01_02.sortingOrder = 15;
					img_man01_03.sortingOrder = 15;

					// Random.Range with int bounds excludes the maximum, so disp_man is 0, 1 or 2
					// and every result hits a case.
					disp_man = Random.Range(0,3);

					switch(disp_man){

						case 0:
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

				// The timer resets even on floors with no spawn; while game_goal is 1 it is never
				// reset and keeps growing.
				second = 0f;

			}

		}

	}//Update
}//class
