using UnityEngine ;

public class man01_move : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		Vector2 pos = transform.position;
		
		// Reaching the goal removes every walking character at once.
		if(Inisial.game_goal == 1){

			Destroy(this.gameObject);

		}else{
			// Outside x from -1.85 to 9.8 the character only walks; inside that span it also drops
			// by yspeed each frame.
			if(pos.x >= 9.8f || pos.x <= -1.85f){
				pos.x -= Inisial.xspeed;
				transform.position = pos;
			}else{
				pos.x -= Inisial.xspeed;
				pos.y -= Inisial.yspeed;
				transform.position = pos;
			}
			
			// Past x -8 the character is destroyed so clones do not pile up off screen.
			if(pos.x <= -8f){
				Destroy(this.gameObject);				
			}
		}

	}//Update

}//class
