/*
 * Reacts when a collider tagged "bba" touches this object on floors 1, 3, 5 or 7. Below level 12
 * it plays a scream chosen by man's tag and sets the attach_flg animator bool; otherwise it plays
 * the suck sound and deactivates man. After a hit, Update raises man by Inisial.attach_yspeed per
 * frame, even if man is inactive, until it is more than 15 above its Start height, then destroys
 * this object.
 */
using UnityEngine ;

public class man01_attach : MonoBehaviour {

	public GameObject man;
	public Animator man_anim;
	private float man_y;
	private int hit_flg;
	public AudioSource scream01_sound;
	public AudioSource scream02_sound;
	public AudioSource scream03_sound;
	public AudioSource suck_sound;

	// Use this for initialization
	void Start () {

		Vector2 man_pos = man.transform.position;
		man_anim = man.GetComponent<Animator>();
		man_y = man_pos.y;

	}
	
	// Update is called once per frame
	void Update () {
	
		Vector2 man_pos = man.transform.position;

		if(hit_flg == 1)
		{
			if(man_pos.y <= man_y + 15f){
				man_pos.y += Inisial.attach_yspeed;
				man.transform.position = man_pos;
			}
			else
			{
				hit_flg = 0;
				Destroy(this.gameObject);
			}
		}

	}//Update
	
	void OnTriggerEnter2D(Collider2D col) {

		// hit_flg blocks repeat triggers while the rise runs.
		if (col.tag == "bba" && hit_flg != 1) {

			if(Inisial.floor == 1 || Inisial.floor == 3 || Inisial.floor == 5 || Inisial.floor == 7)
			{
				hit_flg = 1;

				if(Inisial.level < 12){

					if(man.transform.tag == "man01"){
						scream01_sound.Play();
					}else if(man.transform.tag == "man02"){
						scream02_sound.Play();
					}else{
						scream03_sound.Play();
					}
					
					man_anim.SetBool("attach_flg",true);

				}else{
					
					suck_sound.Play();

					man.SetActive(false);
				}
			}
		} 

	}//OnTriggerEnter2D

}//class
