using UnityEngine;

public class camera_move : MonoBehaviour {

	public GameObject bba;
	public GameObject mainCamera;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Only x follows the player; the camera keeps its own y and z so the view stays on one
		// floor height.
		Vector2 bba_pos = bba.transform.position;
		Vector3 cam_pos = mainCamera.transform.position;

		cam_pos.x = bba_pos.x;
		mainCamera.transform.position = cam_pos;

	}

}//class
