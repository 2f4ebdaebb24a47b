/*
 * Plays a short destruction sequence: spawns my_exp at frames 20, 40, 60 and 80, then destroys
 * itself at frame 90. Meanwhile it drifts backward along its local forward axis at a speed that
 * starts at 10 and loses 0.2 per frame. It also sinks 1 unit per frame while above y 10.
 */
using UnityEngine;
using System;

[Serializable]
public class boss2_end_script : MonoBehaviour
{ 
	
	private float rot_speed;
	private float speed = 10;
	public GameObject my_exp;
	private int step;

	// Use this for initialization
	void Start () {
		rot_speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		step++;
		if (step == 20 || step == 40|| step == 60 || step == 80)
			Instantiate(my_exp, transform.position, transform.rotation);
		if (step == 90)	
			Destroy (gameObject);
		if (speed > 0)
	       speed -= 0.2f;
	    else speed = 0;
		transform.Translate (-Vector3.forward * speed);
	    if (transform.position.y > 10)
	        transform.position = new Vector3(transform.position.x, transform.position.y - 1, transform.position.z);
		if (rot_speed > 0)
	   	    rot_speed -= 0.2f;
	    if (rot_speed < 0)
	        rot_speed = 0;
	    transform.Rotate(rot_speed / 3, rot_speed, 0);
	}
	
	public void pause() {
        enabled = false;
    }

    public void play() {
        enabled = true;
    }
}
