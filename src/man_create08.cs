/*
 * Spawns one of three source characters at (-10, 49.45) with half scale and sorting order 1, on
 * floors 6, 7 and 8 only and while Inisial.game_goal is not 1. A spawn happens each time second
 * reaches Inisial.man_second. All three are cloned each time; Random.Range picks which clone is
 * activated, and the other two are destroyed.
 */
using UnityEngine ;

public class man_create08 : MonoBehaviour {

	public GameObject man02_01;
	public GameObject man02_02;
	public GameObject man02_03;
	private SpriteRenderer img_man02_01;
	private SpriteRenderer img_man02_02;
	private SpriteRenderer img_man02_03;
	private float second;
	private int disp_man;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		
		Vector2 pos = transform.position;
		Vector2 scale = transform.localScale;
		
		second += Time.deltaTime;

		// The first spawn waits one full interval; while game_goal is 1 the timer grows without a
		// reset.
		if(second >= Inisial.man_second && Inisial.game_goal!=1){

			if(Inisial.floor == 6 || Inisial.floor == 7 || Inisial.floor == 8)
			{

				GameObject man1 = Instantiate(man02_01)as GameObject;
				GameObject man2 = Instantiate(man02_02)as GameObject;
				GameObject man3 = Instantiate(man02_03)as GameObject;
				
				pos.x = -10f;
				pos.y = 49.45f;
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
				
				// Order 1 is the lowest sorting order used by these spawners, so these draw behind
				// the others.
				img_man02_01.sortingOrder = 1;
				img_man02_02.sortingOrder = 1;
				img_man02_03.sortingOrder = 1;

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

			// Resetting outside the floor check keeps the interval running on floors below 6.
			second = 0f;
		}
		
	}//Update
}//class
