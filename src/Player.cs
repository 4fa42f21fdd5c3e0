/*
 * Moves the player with A/D or the arrow keys, fires bullets with Space, cycles cameras with Left
 * Shift and quits with Q. One counter, advanced in Update, paces both firing and camera switching.
 * On the fourth camera, movement and firing give way to steering that camera.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour{
	public Bullet bulletPrefab;
	public List<Camera> cameras = new List<Camera>();
	public float movementSpeed = 10, bulletTimer = 0.5f;
	float counter;
	int camera_counter = 1;
	
	void Start()
    {
	// Only camera 0 stays active at start.
	for(int i = 1; i < cameras.Count; i++){
		cameras[i].gameObject.SetActive(false);		
	}
    }


    // Update is called once per frame
    void Update()
    {
        counter += Time.deltaTime;
    }


    void FixedUpdate(){

		// Movement
		if(camera_counter != 4){
		if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)){
			// The Vector2 converts to a Vector3 with zero y and z, so vertical motion also stops.
			gameObject.GetComponent<Rigidbody> ().velocity = new Vector2(-1, 0) * movementSpeed;

		}else if(Input.GetKey(KeyCode.D)|| Input.GetKey(KeyCode.RightArrow)){
			gameObject.GetComponent<Rigidbody> ().velocity = new Vector2 (1, 0) * movementSpeed;

		}else{
			gameObject.GetComponent<Rigidbody> ().velocity = Vector2.zero;
		}


		// Firing bullets
		if (counter >= bulletTimer && Input.GetKey (KeyCode.Space)) {
			var bullet = Instantiate(bulletPrefab);

			Vector3 position = transform.position + bullet.velocity.normalized * 5.5f;
			bullet.setPosition(position);
			counter = 0.0f;	
		}
	  }
	// Camera Changes
	if(Input.GetKey(KeyCode.LeftShift) && counter >= (bulletTimer / 2)){
		if(camera_counter >= cameras.Count){
			camera_counter = 0;

		}
		for(int i = 0; i < cameras.Count; i++){
			if(i != camera_counter){
				cameras[i].gameObject.SetActive(false);		
			}else{
				cameras[i].gameObject.SetActive(true);
			}
		}
		camera_counter++;

		counter = 0.0f;
		}

	//Free Camera
	if(camera_counter == 4){
		float x = Input.GetAxis("Horizontal")* 3;
		float y = Input.GetAxis("Vertical")*3;

		if(cameras[3] != null){
			cameras[3].transform.Translate(new Vector3(x,0,y));
		}
	}
	if(Input.GetKey(KeyCode.Q)){
		Application.Quit();
	}
}
}
