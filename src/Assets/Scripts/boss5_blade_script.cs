/*
 * Animates a beam that scrolls its texture, widens in x, holds, then narrows and destroys itself,
 * while it turns its parent around y in the direction set by the boss5 script.
 */
using UnityEngine;

[System.Serializable]
public class boss5_blade_script : MonoBehaviour {
	float offset = 0;
	
	GameObject my_camera;
	
	int step = 0;
	
	public float rot = 0;
	
	GameObject my_boss;
	boss5_script my_boss_script;
	
	GameObject my_gg;
	
	public void Start () 
	{
		my_camera = GameObject.Find("camera");
		
		// Starts at zero width; at 5 per frame it reaches 170 after 34 frames.
		transform.localScale = new Vector3(0, 169, 169);
		
		my_boss = GameObject.Find("boss5");
		my_boss_script = my_boss.GetComponent("boss5_script") as boss5_script;
		
		my_gg = GameObject.Find("gg");
		transform.position = new Vector3(transform.position.x, my_gg.transform.position.y, transform.position.z);
	}
	
	public void Update () 
	{
		offset += 0.0714f;
		if(offset > 1)
		{
			offset = 0;
		}
		renderer.material.mainTextureOffset = new Vector2(offset,0);
		
		step++;
		
		if(step < 100)
		{
			if(transform.localScale.x < 169)
			{
				transform.localScale = new Vector3(transform.localScale.x + 5, transform.localScale.y, transform.localScale.z);
			}
		}
		else
		{
			// After frame 100 it narrows by 5 per frame and is destroyed once width drops below
			// 20, about 31 frames from full width.
			if(transform.localScale.x > 10)
			{
				transform.localScale = new Vector3(transform.localScale.x - 5, transform.localScale.y, transform.localScale.z);
				
				if(transform.localScale.x < 20)
					Destroy(gameObject);
			}
		}
		
		// After frame 50 the parent turns 0.7 degrees per frame, its direction set by random_rot.
		if(step > 50)
			if(my_boss_script.random_rot > 0.5f)
				transform.parent.transform.Rotate(0, 0.7f, 0);
			else
				transform.parent.transform.Rotate(0, -0.7f, 0);
	}
	
	public void pause()
	{
		enabled = false;
	}
	public void play()
	{
		enabled = true;
	}
}
