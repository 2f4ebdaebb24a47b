/*
 * Explosion debris piece. Start gives it a random heading and speed, attaches short-lived smoke,
 * sets shake on gg's gg_script to 12 and schedules removal after 3 seconds. Update flies it along
 * an arc, then lays it flat once it reaches the ground.
 */
using UnityEngine;

public class exp_part_script : MonoBehaviour
{
	float speed=6;
	int my_angle;
	
	public GameObject smoke;
	
	float grave;
	
	float up = 10;
	
	int fall;
	
	GameObject my_gg;
	gg_script my_gg_script;
	
	public virtual void Start ()
	{
		my_angle = (int)Mathf.Ceil(Random.value*360);
		speed = speed - 1 + Random.value*2;
		Destroy (gameObject, 3.0f);
		
		GameObject my_smoke = (GameObject)Instantiate (smoke, transform.position, transform.rotation);
		my_smoke.transform.parent = transform;
		Destroy (my_smoke, 1.5f);
		
		my_gg = GameObject.Find ("gg");
		my_gg_script = my_gg.GetComponent ("gg_script") as gg_script;
		
		my_gg_script.shake = 12;
	}
	
	public virtual void Update ()
	{
		// The vertical step is up minus grave, which is 10 - 0.5n on frame n: +9.5 on the first
		// frame, zero at frame 20, then falling.
		grave += 0.5f;
		Vector3 pos = transform.position;
		pos.y -= grave;
		pos.y += up;
		transform.position = pos;
		
		if (speed > 0)
			speed-=0.1f;
		if (speed < 0)
			speed = 0;
		
		pos = transform.position;
		pos.x += speed*Mathf.Cos (my_angle);
		pos.z += speed*Mathf.Sin (my_angle);
		transform.position = pos;
		
		// Height is clamped to 1 and fall stays set.
		if (transform.position.y < 1)
		{
			fall = 1;
			pos = transform.position;
			pos.y = 1;
			transform.position = pos;
		}
		
		if (fall == 1)
		{
		transform.rotation = Quaternion.Euler (0, 0, 0);
		transform.Rotate (90, 0, my_angle);
		}
		else
		transform.Rotate (speed*4+3, speed*4+3, speed*4+5);
	}
	
	public virtual void pause()
	{
		this.enabled = false;
	}
	
	public virtual void play()
	{
		this.enabled = true;
	}
}
